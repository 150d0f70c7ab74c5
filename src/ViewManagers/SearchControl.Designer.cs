namespace Galrora.CloudPad.ViewManagers
{
    partial class SearchControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SearchTextLabel = new System.Windows.Forms.Label();
            this.SearchTextEdit = new System.Windows.Forms.TextBox();
            this.SearchModeLabel = new System.Windows.Forms.Label();
            this.SearchModeSelector = new System.Windows.Forms.ComboBox();
            this.TagsLabel = new System.Windows.Forms.Label();
            this.TagsEdit = new System.Windows.Forms.TextBox();
            this.ButtonSearch = new System.Windows.Forms.Button();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // SearchTextLabel
            // 
            this.SearchTextLabel.AutoSize = true;
            this.SearchTextLabel.Location = new System.Drawing.Point(3, 9);
            this.SearchTextLabel.Name = "SearchTextLabel";
            this.SearchTextLabel.Size = new System.Drawing.Size(56, 13);
            this.SearchTextLabel.TabIndex = 0;
            this.SearchTextLabel.Text = "Search for";
            // 
            // SearchTextEdit
            // 
            this.SearchTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SearchTextEdit.Location = new System.Drawing.Point(70, 6);
            this.SearchTextEdit.Name = "SearchTextEdit";
            this.SearchTextEdit.Size = new System.Drawing.Size(423, 20);
            this.SearchTextEdit.TabIndex = 1;
            this.ToolTip.SetToolTip(this.SearchTextEdit, "Text to look for, in any case.");
            // 
            // SearchModeLabel
            // 
            this.SearchModeLabel.AutoSize = true;
            this.SearchModeLabel.Location = new System.Drawing.Point(3, 36);
            this.SearchModeLabel.Name = "SearchModeLabel";
            this.SearchModeLabel.Size = new System.Drawing.Size(54, 13);
            this.SearchModeLabel.TabIndex = 2;
            this.SearchModeLabel.Text = "Search in";
            // 
            // SearchModeSelector
            // 
            this.SearchModeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SearchModeSelector.FormattingEnabled = true;
            this.SearchModeSelector.Location = new System.Drawing.Point(70, 32);
            this.SearchModeSelector.Name = "SearchModeSelector";
            this.SearchModeSelector.Size = new System.Drawing.Size(120, 21);
            this.SearchModeSelector.TabIndex = 3;
            this.ToolTip.SetToolTip(this.SearchModeSelector, "Where to look for the text.");
            // 
            // TagsLabel
            // 
            this.TagsLabel.AutoSize = true;
            this.TagsLabel.Location = new System.Drawing.Point(3, 63);
            this.TagsLabel.Name = "TagsLabel";
            this.TagsLabel.Size = new System.Drawing.Size(31, 13);
            this.TagsLabel.TabIndex = 4;
            this.TagsLabel.Text = "Tags";
            // 
            // TagsEdit
            // 
            this.TagsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TagsEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TagsEdit.Location = new System.Drawing.Point(70, 60);
            this.TagsEdit.Name = "TagsEdit";
            this.TagsEdit.Size = new System.Drawing.Size(423, 20);
            this.TagsEdit.TabIndex = 5;
            this.ToolTip.SetToolTip(this.TagsEdit, "Comma separated list of tags that notes must all have.");
            // 
            // ButtonSearch
            // 
            this.ButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSearch.Location = new System.Drawing.Point(433, 86);
            this.ButtonSearch.Name = "ButtonSearch";
            this.ButtonSearch.Size = new System.Drawing.Size(60, 23);
            this.ButtonSearch.TabIndex = 6;
            this.ButtonSearch.Text = "Search";
            this.ToolTip.SetToolTip(this.ButtonSearch, "List the notes that match.");
            this.ButtonSearch.UseVisualStyleBackColor = true;
            this.ButtonSearch.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // SearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ButtonSearch);
            this.Controls.Add(this.TagsEdit);
            this.Controls.Add(this.TagsLabel);
            this.Controls.Add(this.SearchModeSelector);
            this.Controls.Add(this.SearchModeLabel);
            this.Controls.Add(this.SearchTextEdit);
            this.Controls.Add(this.SearchTextLabel);
            this.Name = "SearchControl";
            this.Size = new System.Drawing.Size(496, 293);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label SearchTextLabel;
        private System.Windows.Forms.TextBox SearchTextEdit;
        private System.Windows.Forms.Label SearchModeLabel;
        private System.Windows.Forms.ComboBox SearchModeSelector;
        private System.Windows.Forms.Label TagsLabel;
        private System.Windows.Forms.TextBox TagsEdit;
        private System.Windows.Forms.Button ButtonSearch;
        private System.Windows.Forms.ToolTip ToolTip;
    }
}
