namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// What listings show of a note.
    /// </summary>
    public interface INoteSummary
    {
        int Id { get; }

        string Title { get; }

        string[] Tags { get; }

        PriorityLevelEnum PriorityLevel { get; }
    }
}
