/*
 * Edits one note in a WinForms user control. The NoteCreate and NoteEdit commands put a blank or
 * stored note into ActiveNote and copy it into the text boxes and the priority list. Every edit
 * runs UpdateControls, which builds a scratch Note from the form and compares it with ActiveNote
 * to enable Save and Cancel. Save, Cancel and Delete work through NoteManager and then queue
 * follow-up commands that move the view on. IsViewLocked lets the host check before leaving,
 * offering to save valid changes or to discard invalid ones.
 */
using System;
using System.Windows.Forms;
using Galrora.CloudPad.Commands;
using Galrora.CloudPad.NoteManagers;
using Galrora.CloudPad.Utilities;

namespace Galrora.CloudPad.ViewManagers
{
    public partial class NoteControl : BaseViewManager
    {
        /// <summary>
        /// IsNewNote treats a note whose Id equals this value as unsaved, which hides Delete and
        /// blanks the info line.
        /// </summary>
        public const int NewNoteId = 0;
    
        /// <summary>
        /// The note as last loaded or saved. The form is compared against it, and form values are
        /// copied into it only when saving.
        /// </summary>
        private Note ActiveNote { get; set; }
        
        #region Constructors and Public Methods
        public NoteControl()
        {
            InitializeComponent();
            // Registers the handlers so that the NoteCreate and NoteEdit commands are routed to
            // this control.
            AddSupportedCommand(CommandNames.NoteCreate, CreateNote);
            AddSupportedCommand(CommandNames.NoteEdit, EditNote);
        }
        
        /// <summary>
        /// Returns true only when the form holds changes that fail validation and the user refuses
        /// to discard them. Valid changes are offered for saving, and the view is released even if
        /// the user declines the save.
        /// </summary>
        public override bool IsViewLocked()
        {
            // A scratch note built from the form, so ActiveNote stays untouched unless the user
            // chooses to save.
            Note current = new Note();
            FormToNote(current);

            if (HasChanged(current, ActiveNote))
            {
                if (IsNoteValid(current))
                {
                    if (MessageReporter.AskYesNoQuestion("Save changes to note?", "Confirm Action") == DialogResult.Yes)
                    {
                        // The form is copied into ActiveNote rather than saving current, because
                        // FormToNote never sets an Id and only ActiveNote carries it.
                        FormToNote(ActiveNote);
                        NoteManager.SaveNote(ActiveNote);
                    }
                }
                else
                {
                    if (!ConfirmDiscardChanges())
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion
        
        #region Private Methods
        /// <summary>
        /// Replaces ActiveNote with the note from NoteManager and shows it, which also throws away
        /// any unsaved edits on the form.
        /// </summary>
        private void LoadNote(int id)
        {
            ActiveNote = NoteManager.GetNote(id);
            NoteToForm(ActiveNote);
        }
        
        private void NoteToForm(Note note)
        {
            // These assignments can raise TextChanged or SelectedIndexChanged, which run
            // UpdateControls against the current ActiveNote, so callers set ActiveNote before
            // calling this.
            TitleEdit.Text = note.Title;
            BodyEdit.Text = note.Text;
            TagsEdit.Text = note.Tags.ToCommaSeparatedList();
            if (IsNewNote(note))
            {
                InfoLabel.Text = "";
            }
            else
            {
                // The dates show only their short date part in the current culture, for example
                // "Note ID=12, Created ..., Last Change ...".
                InfoLabel.Text = string.Format("Note ID={0}, Created {1}, Last Change {2}", note.Id, note.DateCreated.ToShortDateString(), note.DateLastChange.ToShortDateString());
            }
            PrioritySelector.SelectedItem = note.PriorityLevel.ToString();
        }
        
        /// <summary>
        /// Writes the form into an existing note. Title and body are trimmed, and each piece from
        /// SplitCommaSeparatedList is trimmed with empty pieces dropped.
        /// </summary>
        private void FormToNote(Note note)
        {
            note.Title = TitleEdit.Text.Trim();
            note.Text = BodyEdit.Text.Trim();

            // Clearing first makes the tag list mirror the box exactly instead of growing on
            // repeated calls.
            note.Tags.Clear();
            foreach (string item in StringUtilities.SplitCommaSeparatedList(TagsEdit.Text))
            {
                string trimmed = item.Trim();
                if (trimmed.Length > 0)
                {
                    note.Tags.Add(trimmed);
                }
            }

            // Priority stays None when nothing is selected or the selected text is not a defined
            // enum name; for example, "High" is defined and parses to High.
            note.PriorityLevel = PriorityLevelEnum.None;
            if (PrioritySelector.SelectedItem != null)
            {
                if (Enum.IsDefined(typeof(PriorityLevelEnum), PrioritySelector.SelectedItem))
                {
                    note.PriorityLevel = (PriorityLevelEnum)Enum.Parse(typeof(PriorityLevelEnum), (string)PrioritySelector.SelectedItem, true);
                }
                else
                {
                    note.PriorityLevel = PriorityLevelEnum.None;
                }
            }
        }
        
        /// <summary>
        /// Delete is visible only for a stored note. Cancel is enabled whenever the form differs
        /// from ActiveNote, and Save only when the form also passes IsNoteValid.
        /// </summary>
        private void UpdateControls()
        {
            Note current = new Note();
            FormToNote(current);

            if (IsNewNote(ActiveNote))
            {
                ButtonDelete.Visible = false;
            }
            else
            {
                ButtonDelete.Visible = true;
            }
            bool dirty = HasChanged(current, ActiveNote);

            ButtonCancel.Enabled = dirty;
            ButtonSave.Enabled = dirty && IsNoteValid(current);
        }
        
        public bool IsNewNote(Note note)
        {
            return (note.Id == NewNoteId);
        }
        
        /// <summary>
        /// Requires a non-empty title and at least one tag; the body may be empty. The title is
        /// already trimmed by FormToNote, so one of only spaces counts as empty.
        /// </summary>
        public bool IsNoteValid(Note note)
        {
            if (note.Title.Length == 0 || note.Tags.Count == 0)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Tags are compared through their joined text rather than by list reference, because
        /// current and original always hold separate lists.
        /// </summary>
        public bool HasChanged(Note currentState, Note originalState)
        {
            if (currentState.Title != originalState.Title ||
                currentState.Text != originalState.Text ||
                currentState.Tags.ToCommaSeparatedList() != originalState.Tags.ToCommaSeparatedList() ||
                currentState.PriorityLevel != originalState.PriorityLevel)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Returns true when the user agrees to lose the edits; the wording of the prompt depends
        /// on whether ActiveNote is new.
        /// </summary>
        public bool ConfirmDiscardChanges()
        {
            string prompt;

            if (IsNewNote(ActiveNote))
            {
                prompt = "Discard new note?";
            }
            else
            {
                prompt = "Lose changes to note?";
            }

            if (MessageReporter.AskYesNoQuestion(prompt, "Confirm Action") == DialogResult.No)
            {
                return false;
            }

            return true;
        }
        #endregion
        
        #region Command Handlers
        /// <summary>
        /// UpdateControls runs after NoteToForm, so the buttons reflect the blank note: Delete
        /// hidden, Cancel and Save disabled.
        /// </summary>
        private void CreateNote(CommandEventArgs command)
        {
            ActiveNote = new Note();
            NoteToForm(ActiveNote);

            UpdateControls();
            UpdateFormTitle("Create New Note");
        }
        
        private void EditNote(CommandEventArgs command)
        {
            // Assumes NoteEdit commands carry an int argument; any other args type leaves
            // noteCommand null.
            var noteCommand = command as CommandEventParamArgs<int>;
            LoadNote(noteCommand.Argument);

            UpdateControls();
            // The form's title shows the note's title as it was loaded, not as it is later edited.
            UpdateFormTitle(ActiveNote.Title);
        }
        #endregion
        
        #region Event Handlers
        /// <summary>
        /// The selector lists every known tag and pre-ticks those already typed in the box. Only OK
        /// replaces the box text, which then triggers UpdateControls.
        /// </summary>
        private void TagsSelect_Click(object sender, EventArgs e)
        {
            try
            {
                TagSelector tagSelector = new TagSelector();
                tagSelector.PopulateTagList(NoteManager.GetTagInformation().Keys);
                tagSelector.SelectTags(StringUtilities.SplitCommaSeparatedList(TagsEdit.Text));

                if (tagSelector.ShowDialog(this) == DialogResult.OK)
                {
                    TagsEdit.Text = StringUtilities.CreateCommaSeparatedList(tagSelector.GetSelectedTags());
                }
            }
            catch (Exception ex)
            {
                MessageReporter.ReportError(ex);
            }
        }
        
        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ConfirmDiscardChanges())
                {
                    return;
                }

                if (IsNewNote(ActiveNote))
                {
                    // The form is reset first, so the view change does not ask about the discarded
                    // edits again.
                    NoteToForm(ActiveNote);
                    RaiseEventAddCommandToQueue(this, CommandBuilder.CloudTagView());
                }
                else
                {
                    // Reloading from NoteManager puts the stored values back into both ActiveNote
                    // and the form.
                    LoadNote(ActiveNote.Id);
                }
            }
            catch (Exception ex)
            {
                MessageReporter.ReportError(ex);
            }
        }
        
        /// <summary>
        /// Validation runs on a scratch copy first, so a rejected save leaves ActiveNote unchanged.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                Note current = new Note();
                FormToNote(current);

                if (!IsNoteValid(current))
                {
                    MessageReporter.ReportError("You must populate the required fields before you can save", "Validation Error");
                    return;
                }

                FormToNote(ActiveNote);
                // The id returned by SaveNote, not ActiveNote.Id, is used to reopen the note, so a
                // note saved for the first time reopens under the id given back.
                int noteId = NoteManager.SaveNote(ActiveNote);
                // History is cleared before the NoteEdit command is queued, and that command
                // reloads the note and refreshes the buttons.
                RaiseEventAddCommandToQueue(this, CommandBuilder.ClearHistory());
                RaiseEventAddCommandToQueue(this, CommandBuilder.NoteEdit(noteId));
            }
            catch (Exception ex)
            {
                MessageReporter.ReportError(ex);
            }
        }
        
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageReporter.AskYesNoQuestion("Delete this note?", "Confirm Action") == DialogResult.No)
                {
                    return;
                }

                // Delete is visible only for stored notes, so ActiveNote.Id here always belongs to
                // a saved note.
                NoteManager.DeleteNote(ActiveNote.Id);
                RaiseEventAddCommandToQueue(this, CommandBuilder.ClearHistory());
                RaiseEventAddCommandToQueue(this, CommandBuilder.CloudTagView());
            }
            catch (Exception ex)
            {
                MessageReporter.ReportError(ex);
            }
        }
        
        /// <summary>
        /// Shared by the change events of the title, body, tags and priority controls, so every
        /// edit re-evaluates the buttons.
        /// </summary>
        private void FormControl_Changed(object sender, EventArgs e)
        {
            try
            {
                UpdateControls();
            }
            catch (Exception ex)
            {
                MessageReporter.ReportError(ex);
            }
        }
        #endregion
    }
}
