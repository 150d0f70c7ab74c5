/*
 * Copies a note's id, title, tags and priority into a read-only snapshot; Tags is copied with
 * ToArray, so later changes to the note's tag list don't appear here.
 */
namespace Galrora.CloudPad.NoteManagers
{
    public class NoteSummary : INoteSummary
    {
        public NoteSummary(Note note)
        {
            Id = note.Id;
            Title = note.Title;
            Tags = note.Tags.ToArray();
            PriorityLevel = note.PriorityLevel;
        }

        #region INoteSummary Members

        public int Id { get; private set; }

        public string Title { get; private set; }

        public string[] Tags { get; private set; }

        public PriorityLevelEnum PriorityLevel { get; private set; }

        #endregion
    }
}
