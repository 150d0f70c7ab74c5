namespace Galrora.CloudPad.ViewManagers
{
    partial class NoteControl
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
			this.TitleLabel = new System.Windows.Forms.Label();
			this.TitleEdit = new System.Windows.Forms.TextBox();
			this.BodyEdit = new System.Windows.Forms.TextBox();
			this.TagsEdit = new System.Windows.Forms.TextBox();
			this.ButtonTagsSelect = new System.Windows.Forms.Button();
			this.TagsLabel = new System.Windows.Forms.Label();
			this.ButtonSave = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonDelete = new System.Windows.Forms.Button();
			this.InfoLabel = new System.Windows.Forms.Label();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.LabelPriority = new System.Windows.Forms.Label();
			this.PrioritySelector = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.AutoSize = true;
			this.TitleLabel.Location = new System.Drawing.Point(3, 9);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(27, 13);
			this.TitleLabel.TabIndex = 0;
			this.TitleLabel.Text = "Title";
			// 
			// TitleEdit
			// 
			this.TitleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TitleEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TitleEdit.Location = new System.Drawing.Point(36, 6);
			this.TitleEdit.Name = "TitleEdit";
			this.TitleEdit.Size = new System.Drawing.Size(345, 20);
			this.TitleEdit.TabIndex = 1;
			this.ToolTip.SetToolTip(this.TitleEdit, "The notes title. (Required)");
			this.TitleEdit.TextChanged += new System.EventHandler(this.FormControl_Changed);
			// 
			// BodyEdit
			// 
			this.BodyEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BodyEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BodyEdit.Location = new System.Drawing.Point(3, 32);
			this.BodyEdit.Multiline = true;
			this.BodyEdit.Name = "BodyEdit";
			this.BodyEdit.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.BodyEdit.Size = new System.Drawing.Size(490, 200);
			this.BodyEdit.TabIndex = 4;
			this.ToolTip.SetToolTip(this.BodyEdit, "The notes text. (Optional)");
			this.BodyEdit.TextChanged += new System.EventHandler(this.FormControl_Changed);
			// 
			// TagsEdit
			// 
			this.TagsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TagsEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TagsEdit.Location = new System.Drawing.Point(40, 240);
			this.TagsEdit.Name = "TagsEdit";
			this.TagsEdit.Size = new System.Drawing.Size(421, 20);
			this.TagsEdit.TabIndex = 6;
			this.ToolTip.SetToolTip(this.TagsEdit, "Comma separated list of tags. (Required)");
			this.TagsEdit.TextChanged += new System.EventHandler(this.FormControl_Changed);
			// 
			// ButtonTagsSelect
			// 
			this.ButtonTagsSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonTagsSelect.AutoSize = true;
			this.ButtonTagsSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ButtonTagsSelect.Location = new System.Drawing.Point(467, 238);
			this.ButtonTagsSelect.Name = "ButtonTagsSelect";
			this.ButtonTagsSelect.Size = new System.Drawing.Size(26, 23);
			this.ButtonTagsSelect.TabIndex = 7;
			this.ButtonTagsSelect.Text = "...";
			this.ButtonTagsSelect.UseVisualStyleBackColor = true;
			this.ButtonTagsSelect.Click += new System.EventHandler(this.TagsSelect_Click);
			// 
			// TagsLabel
			// 
			this.TagsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.TagsLabel.AutoSize = true;
			this.TagsLabel.Location = new System.Drawing.Point(3, 243);
			this.TagsLabel.Name = "TagsLabel";
			this.TagsLabel.Size = new System.Drawing.Size(31, 13);
			this.TagsLabel.TabIndex = 5;
			this.TagsLabel.Text = "Tags";
			// 
			// ButtonSave
			// 
			this.ButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonSave.Location = new System.Drawing.Point(443, 267);
			this.ButtonSave.Name = "ButtonSave";
			this.ButtonSave.Size = new System.Drawing.Size(50, 23);
			this.ButtonSave.TabIndex = 11;
			this.ButtonSave.Text = "Save";
			this.ToolTip.SetToolTip(this.ButtonSave, "Save changes to the current note.");
			this.ButtonSave.UseVisualStyleBackColor = true;
			this.ButtonSave.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.Location = new System.Drawing.Point(387, 267);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(50, 23);
			this.ButtonCancel.TabIndex = 10;
			this.ButtonCancel.Text = "Cancel";
			this.ToolTip.SetToolTip(this.ButtonCancel, "Cancel changes to the current note.");
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// ButtonDelete
			// 
			this.ButtonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ButtonDelete.Location = new System.Drawing.Point(3, 267);
			this.ButtonDelete.Name = "ButtonDelete";
			this.ButtonDelete.Size = new System.Drawing.Size(50, 23);
			this.ButtonDelete.TabIndex = 8;
			this.ButtonDelete.Text = "Delete";
			this.ToolTip.SetToolTip(this.ButtonDelete, "Deletes the current note.");
			this.ButtonDelete.UseVisualStyleBackColor = true;
			this.ButtonDelete.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// InfoLabel
			// 
			this.InfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.InfoLabel.AutoEllipsis = true;
			this.InfoLabel.Location = new System.Drawing.Point(59, 272);
			this.InfoLabel.Name = "InfoLabel";
			this.InfoLabel.Size = new System.Drawing.Size(322, 13);
			this.InfoLabel.TabIndex = 9;
			this.InfoLabel.Text = "Note Details";
			this.InfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// LabelPriority
			// 
			this.LabelPriority.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LabelPriority.AutoSize = true;
			this.LabelPriority.Location = new System.Drawing.Point(387, 9);
			this.LabelPriority.Name = "LabelPriority";
			this.LabelPriority.Size = new System.Drawing.Size(38, 13);
			this.LabelPriority.TabIndex = 2;
			this.LabelPriority.Text = "Priority";
			// 
			// PrioritySelector
			// 
			this.PrioritySelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PrioritySelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PrioritySelector.FormattingEnabled = true;
			this.PrioritySelector.Items.AddRange(new object[] {
            "None",
            "Low",
            "Medium",
            "High",
            "Critical"});
			this.PrioritySelector.Location = new System.Drawing.Point(431, 5);
			this.PrioritySelector.Name = "PrioritySelector";
			this.PrioritySelector.Size = new System.Drawing.Size(62, 21);
			this.PrioritySelector.TabIndex = 3;
			this.PrioritySelector.SelectedIndexChanged += new System.EventHandler(this.FormControl_Changed);
			// 
			// NoteControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.PrioritySelector);
			this.Controls.Add(this.LabelPriority);
			this.Controls.Add(this.InfoLabel);
			this.Controls.Add(this.ButtonDelete);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonSave);
			this.Controls.Add(this.TagsLabel);
			this.Controls.Add(this.ButtonTagsSelect);
			this.Controls.Add(this.TagsEdit);
			this.Controls.Add(this.BodyEdit);
			this.Controls.Add(this.TitleEdit);
			this.Controls.Add(this.TitleLabel);
			this.Name = "NoteControl";
			this.Size = new System.Drawing.Size(496, 293);
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.TextBox TitleEdit;
        private System.Windows.Forms.TextBox BodyEdit;
        private System.Windows.Forms.TextBox TagsEdit;
        private System.Windows.Forms.Button ButtonTagsSelect;
        private System.Windows.Forms.Label TagsLabel;
        private System.Windows.Forms.Button ButtonSave;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonDelete;
        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.Label LabelPriority;
        private System.Windows.Forms.ComboBox PrioritySelector;
    }
}
