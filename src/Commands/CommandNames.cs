using System;

namespace Galrora.CloudPad.Commands
{
    /// <summary>
    /// String constants for the names of commands in the application.
    /// Allows for a number of strongly-typed, case-sensitive uses
    /// such as building out blank XHTML pages and replacing text
    /// in the placeholders within XHTML page templates.
    /// </summary>
    public class CommandNames
    {
        public const string BlockedRequest = "BlockedRequest";

        public const string DisplayAbout = "DisplayAbout";

        /// <summary>
        /// Sets the title to be used for the custom version of Cloud Pad.
        /// </summary>
        public const string UpdateTitle = "UpdateTitle";

        /// <summary>
        /// The constant names double as command identifiers in links and template placeholders, so
        /// changing a value breaks any text that uses the old one.
        /// </summary>
        public const string ClearHistory = "ClearHistory";

        /// <summary>
        /// Displays a cloud-tag view for the current notes database.
        /// </summary>
        public const string CloudTagView = "CloudTagView";

        public const string AllNotesView = "AllNotesView";

        /// <summary>
        /// Displays all notes in the current notes database with
        /// the specified priority.
        /// </summary>
        public const string PriorityNotesView = "PriorityView";

        /// <summary>
        /// Displays all notes with the specified tag.
        /// </summary>
        public const string TagView = "TagView";

        /// <summary>
        /// Creates a new note and re-displays the note list view
        /// as the current view. 
        /// </summary>
        public const string NoteCreate = "NoteCreate";

        /// <summary>
        /// Displays the note with the specified note id in read-only format.
        /// </summary>
        public const string NoteView = "NoteView";

        /// <summary>
        /// NoteEdit is the target of the title link in the single-note view, where editLink is
        /// true.
        /// </summary>
        public const string NoteEdit = "NoteEdit";

        /// <summary>
        /// Populates and displays a page for searching within the
        /// notes database.  If the search mode defaults to a valid
        /// mode, will display that page with that mode, too.
        /// </summary>
        public const string SearchMode = "SearchMode";

        /// <summary>
        /// Displays a list of notes that match the search criteria
        /// provided with the command.
        /// </summary>
        public const string SearchResults = "SearchResults";

        /// <summary>
        /// Prints the current view.
        /// </summary>
        public const string PrintCurrentView = "PrintCurrentView";
    }
}
