/*
 * Helpers shared by the tests: a manager over a new temporary folder seeded with three notes, and
 * a Save that builds a Note from its parts and stores it.
 */
using Galrora.CloudPad.NoteManagers;
using Galrora.CloudPad.Utilities;

namespace Galrora.CloudPad.Tests
{
    /// <summary>
    /// A note manager over a new temporary folder, holding three notes.
    /// </summary>
    public static class TestNotes
    {
        public static NoteManagerFileBased CreateManager()
        {
            NoteManagerFileBased manager = new NoteManagerFileBased(IOUtilities.CreateTempDirectory());
            manager.InitializeStorage();
            // Saved in this order, the notes get ids 1, 2 and 3, and the tests rely on these ids,
            // for example NoteView=1 for "Milk run" and deleting 3.
            Save(manager, "Milk run", "eggs", PriorityLevelEnum.Low, "shop", "food");
            Save(manager, "Recipe", "add MILK", PriorityLevelEnum.Critical, "food");
            Save(manager, "Other", "", PriorityLevelEnum.None, "work");
            return manager;
        }

        public static int Save(INoteManager manager, string title, string text,
                               PriorityLevelEnum priority, params string[] tags)
        {
            Note note = new Note();
            note.Title = title;
            note.Text = text;
            note.PriorityLevel = priority;
            foreach (string tag in tags)
            {
                note.Tags.Add(tag);
            }
            // Returns the id that the manager assigns.
            return manager.SaveNote(note);
        }
    }
}
