/*
 * A modal dialog with a checked list of tags. Callers fill it with the known tags through
 * PopulateTagList, check a note's current tags through SelectTags, show it, and read the checked
 * tags back through GetSelectedTags. PopulateTagList must come first, because it clears the list
 * and would drop both the checks and any tags SelectTags appended. OK and Cancel set the dialog
 * result, and they also act as the Enter and Escape buttons.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Galrora.CloudPad.ViewManagers
{
    /// <summary>
    /// Dialog listing the known tags to check for a note.
    /// </summary>
    public class TagSelector : Form
    {
        private CheckedListBox TagList;
        private FlowLayoutPanel ButtonPanel;
        private Button ButtonOK;
        private Button ButtonCancel;
        // --------------------------------------------------------------------------
        public TagSelector()
        {
            InitializeComponent();
        }
        // --------------------------------------------------------------------------
        public void PopulateTagList(IEnumerable<string> tags)
        {
            // The tags are copied into a new list, so sorting leaves the caller's collection
            // untouched.
            List<string> sortedTags = new List<string>(tags);
            sortedTags.Sort();
            TagList.Items.Clear();
            foreach (string tag in sortedTags)
            {
                TagList.Items.Add(tag);
            }
        }
        // --------------------------------------------------------------------------
        public void SelectTags(IEnumerable<string> tags)
        {
            foreach (string tag in tags)
            {
                // A tag typed for this note but not yet saved on any note is listed too.
                int index = TagList.Items.IndexOf(tag);
                // IndexOf gives -1 when the tag is absent. Add then appends the tag at the end,
                // outside the sorted order, and returns the new index to check.
                if (index < 0)
                {
                    index = TagList.Items.Add(tag);
                }
                TagList.SetItemChecked(index, true);
            }
        }
        // --------------------------------------------------------------------------
        public IEnumerable<string> GetSelectedTags()
        {
            List<string> selected = new List<string>();
            // CheckedItems follows display order, so the result lists the sorted tags first,
            // followed by any tags that SelectTags appended.
            foreach (object item in TagList.CheckedItems)
            {
                selected.Add((string)item);
            }
            return selected;
        }
        // --------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.TagList = new CheckedListBox();
            this.ButtonPanel = new FlowLayoutPanel();
            this.ButtonOK = new Button();
            this.ButtonCancel = new Button();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TagList
            // 
            this.TagList.CheckOnClick = true;
            this.TagList.Dock = DockStyle.Fill;
            this.TagList.Name = "TagList";
            this.TagList.TabIndex = 0;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.AutoSize = true;
            this.ButtonPanel.Dock = DockStyle.Bottom;
            this.ButtonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.ButtonPanel.Controls.Add(this.ButtonCancel);
            this.ButtonPanel.Controls.Add(this.ButtonOK);
            this.ButtonPanel.Name = "ButtonPanel";
            // 
            // ButtonOK
            // 
            this.ButtonOK.DialogResult = DialogResult.OK;
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "OK";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "Cancel";
            // 
            // TagSelector
            // 
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.Controls.Add(this.TagList);
            this.Controls.Add(this.ButtonPanel);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "TagSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Tags";
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
