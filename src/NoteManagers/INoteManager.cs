using System.Collections.Generic;

namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// A store of notes, as the reports, the views and the main window use it.
    /// </summary>
    public interface INoteManager
    {
        IEnumerable<INoteSummary> NoteSummaries { get; }

        void InitializeStorage();

        Note GetNote(int id);

        int SaveNote(Note note);

        void DeleteNote(int id);

        IDictionary<string, int> GetTagInformation();

        IEnumerable<INoteSummary> GetPriorityNotesSummaries(PriorityLevelEnum minimumPriority);

        IEnumerable<INoteSummary> GetNoteSummariesForTag(string tag);

        IEnumerable<INoteSummary> FindNotes(SearchCriteria searchCriteria);
    }
}
