namespace Galrora.CloudPad
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.ButtonMovePrevious = new System.Windows.Forms.ToolStripButton();
            this.ButtonMoveNext = new System.Windows.Forms.ToolStripButton();
            this.ButtonCloudTag = new System.Windows.Forms.ToolStripButton();
            this.ButtonAllNotes = new System.Windows.Forms.ToolStripButton();
            this.ButtonPriorityNotes = new System.Windows.Forms.ToolStripButton();
            this.ButtonSearchNotes = new System.Windows.Forms.ToolStripButton();
            this.ButtonAddNote = new System.Windows.Forms.ToolStripButton();
            this.ButtonPrintAction = new System.Windows.Forms.ToolStripButton();
            this.ButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.HtmlView = new Galrora.CloudPad.ViewManagers.HTMLDisplayControl();
            this.NoteView = new Galrora.CloudPad.ViewManagers.NoteControl();
            this.SearchView = new Galrora.CloudPad.ViewManagers.SearchControl();
            this.ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStrip
            // 
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonMovePrevious,
            this.ButtonMoveNext,
            this.ButtonCloudTag,
            this.ButtonAllNotes,
            this.ButtonPriorityNotes,
            this.ButtonSearchNotes,
            this.ButtonAddNote,
            this.ButtonPrintAction,
            this.ButtonHelp});
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.TabIndex = 0;
            // 
            // ButtonMovePrevious
            // 
            this.ButtonMovePrevious.Image = global::Galrora.CloudPad.Properties.Resources.MovePrevious;
            this.ButtonMovePrevious.Name = "ButtonMovePrevious";
            this.ButtonMovePrevious.Text = "Back";
            this.ButtonMovePrevious.ToolTipText = "Go back to the previous view.";
            this.ButtonMovePrevious.Click += new System.EventHandler(this.MovePrevious_Click);
            // 
            // ButtonMoveNext
            // 
            this.ButtonMoveNext.Image = global::Galrora.CloudPad.Properties.Resources.MoveNext;
            this.ButtonMoveNext.Name = "ButtonMoveNext";
            this.ButtonMoveNext.Text = "Forward";
            this.ButtonMoveNext.ToolTipText = "Go forward to the next view.";
            this.ButtonMoveNext.Click += new System.EventHandler(this.MoveNext_Click);
            // 
            // ButtonCloudTag
            // 
            this.ButtonCloudTag.Image = global::Galrora.CloudPad.Properties.Resources.CloudTag;
            this.ButtonCloudTag.Name = "ButtonCloudTag";
            this.ButtonCloudTag.Text = "Tag Cloud";
            this.ButtonCloudTag.ToolTipText = "Show all tags, sized by how many notes carry them.";
            this.ButtonCloudTag.Click += new System.EventHandler(this.ToolbarCommand_Click);
            // 
            // ButtonAllNotes
            // 
            this.ButtonAllNotes.Image = global::Galrora.CloudPad.Properties.Resources.AllNotes;
            this.ButtonAllNotes.Name = "ButtonAllNotes";
            this.ButtonAllNotes.Text = "All Notes";
            this.ButtonAllNotes.ToolTipText = "List all notes by title.";
            this.ButtonAllNotes.Click += new System.EventHandler(this.ToolbarCommand_Click);
            // 
            // ButtonPriorityNotes
            // 
            this.ButtonPriorityNotes.Image = global::Galrora.CloudPad.Properties.Resources.PriorityNotes;
            this.ButtonPriorityNotes.Name = "ButtonPriorityNotes";
            this.ButtonPriorityNotes.Text = "Priority";
            this.ButtonPriorityNotes.ToolTipText = "List the notes with a priority, highest first.";
            this.ButtonPriorityNotes.Click += new System.EventHandler(this.ToolbarCommand_Click);
            // 
            // ButtonSearchNotes
            // 
            this.ButtonSearchNotes.Image = global::Galrora.CloudPad.Properties.Resources.SearchNotes;
            this.ButtonSearchNotes.Name = "ButtonSearchNotes";
            this.ButtonSearchNotes.Text = "Search";
            this.ButtonSearchNotes.ToolTipText = "Search the notes.";
            this.ButtonSearchNotes.Click += new System.EventHandler(this.ToolbarCommand_Click);
            // 
            // ButtonAddNote
            // 
            this.ButtonAddNote.Image = global::Galrora.CloudPad.Properties.Resources.AddNote;
            this.ButtonAddNote.Name = "ButtonAddNote";
            this.ButtonAddNote.Text = "New Note";
            this.ButtonAddNote.ToolTipText = "Create a new note.";
            this.ButtonAddNote.Click += new System.EventHandler(this.ToolbarCommand_Click);
            // 
            // ButtonPrintAction
            // 
            this.ButtonPrintAction.Image = global::Galrora.CloudPad.Properties.Resources.PrintAction;
            this.ButtonPrintAction.Name = "ButtonPrintAction";
            this.ButtonPrintAction.Text = "Print";
            this.ButtonPrintAction.ToolTipText = "Print the current view.";
            this.ButtonPrintAction.Click += new System.EventHandler(this.ToolbarCommand_Click);
            // 
            // ButtonHelp
            // 
            this.ButtonHelp.Image = global::Galrora.CloudPad.Properties.Resources.Help;
            this.ButtonHelp.Name = "ButtonHelp";
            this.ButtonHelp.Text = "About";
            this.ButtonHelp.ToolTipText = "About Cloud Pad.";
            this.ButtonHelp.Click += new System.EventHandler(this.ToolbarCommand_Click);
            this.ButtonMovePrevious.Enabled = false;
            this.ButtonMoveNext.Enabled = false;
            // 
            // HtmlView
            // 
            this.HtmlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HtmlView.Name = "HtmlView";
            this.HtmlView.Visible = false;
            // 
            // NoteView
            // 
            this.NoteView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NoteView.Name = "NoteView";
            this.NoteView.Visible = false;
            // 
            // SearchView
            // 
            this.SearchView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SearchView.Name = "SearchView";
            this.SearchView.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.HtmlView);
            this.Controls.Add(this.NoteView);
            this.Controls.Add(this.SearchView);
            this.Controls.Add(this.ToolStrip);
            this.Name = "MainForm";
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip ToolStrip;
        private System.Windows.Forms.ToolStripButton ButtonMovePrevious;
        private System.Windows.Forms.ToolStripButton ButtonMoveNext;
        private System.Windows.Forms.ToolStripButton ButtonCloudTag;
        private System.Windows.Forms.ToolStripButton ButtonAllNotes;
        private System.Windows.Forms.ToolStripButton ButtonPriorityNotes;
        private System.Windows.Forms.ToolStripButton ButtonSearchNotes;
        private System.Windows.Forms.ToolStripButton ButtonAddNote;
        private System.Windows.Forms.ToolStripButton ButtonPrintAction;
        private System.Windows.Forms.ToolStripButton ButtonHelp;
        private Galrora.CloudPad.ViewManagers.HTMLDisplayControl HtmlView;
        private Galrora.CloudPad.ViewManagers.NoteControl NoteView;
        private Galrora.CloudPad.ViewManagers.SearchControl SearchView;
    }
}
