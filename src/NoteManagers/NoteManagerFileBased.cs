/*
 * Stores each note as an XML file under a Notes folder and answers queries from an in-memory
 * NoteInfoCache. InitializeStorage must run first: it creates the folder and scans existing files
 * to fill the cache and set NextId. SaveNote writes a clone of the note to a .save file, swaps it
 * into the .note file while keeping the old file as .backup, then updates the cache. GetNote and
 * text searches reload full notes from disk, while counts, tag queries and priority queries read
 * only the cache. Notes are spread across folders of 1000 ids each.
 */
using System;
using System.Collections.Generic;
using Galrora.CloudPad.TransferObjects;
using Galrora.CloudPad.Utilities;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Galrora.CloudPad.NoteManagers
{
    public class NoteManagerFileBased : INoteManager
    {
        public const string ErrorMsg_NoteNotFound
                                = "A note with Id {0} does not exist.";
        /// <summary>
        /// These names are combined by the Build methods. Note 1234 lives at
        /// Notes/Notes_1/Note_Id_1234.note, with .save and .backup files beside it during and after
        /// a save.
        /// </summary>
        public const string NotesRootDirectory      = "Notes";
        public const string NotesBlockDirectoryPrefix = "Notes_";
        public const string NoteFilePrefix          = "Note_Id_";
        public const string NoteExtension           = ".note";
        public const string NoteSaveExtension       = ".save";
        public const string NoteBackupExtension     = ".backup";
        /// <summary>
        /// RebuildCache uses this to form the search patterns Notes_* and Note_Id_*.note.
        /// </summary>
        public const string WildcardCharacter       = "*";
        #region Object Lifecycle
        //---------------------------------------------------------------------------
        public NoteManagerFileBased(string rootPath) 
        {
            RootPath      = rootPath;
            NotesRootPath = Path.Combine(RootPath, NotesRootDirectory);
            // First id handed out to a new note; RebuildCache raises it above the highest id it
            // finds.
            NextId        = 1;
        }
        #endregion
        #region Public Properties
        //---------------------------------------------------------------------------
        public string StorageType
        {
            get { return "Simple File Based"; }
        }
        //---------------------------------------------------------------------------
        public int NoteCount
        {
            get { return InfoCache.NoteCount; }
        }
        //---------------------------------------------------------------------------
        public int TagCount
        {
            get { return InfoCache.TagCount; }
        }
        //---------------------------------------------------------------------------
        public IEnumerable<int> NoteIds
        {
            get { return InfoCache.NoteIds; }
        }
        //---------------------------------------------------------------------------
        public IEnumerable<INoteSummary> NoteSummaries
        {
            get 
            {   
                // Returns a new list built at call time rather than a live view.
                List<INoteSummary> summaries = new List<INoteSummary>();
                foreach (int id in InfoCache.NoteIds)
                {
                    summaries.Add(InfoCache.GetNoteSummary(id));
                }
                return summaries;
            }
        }
        #endregion
        #region Private Properties
        // --------------------------------------------------------------------------
        private int NextId { get; set; }
        // --------------------------------------------------------------------------
        public string RootPath { get; private set; }
        // --------------------------------------------------------------------------
        public string NotesRootPath { get; private set; }
        // --------------------------------------------------------------------------
        private NoteInfoCache InfoCache { get; set; }
        #endregion
        #region Public Methods
        //---------------------------------------------------------------------------
        public void InitializeStorage()
        {
            // Creates the Notes folder if it is absent. InfoCache stays null until RebuildCache
            // runs here, so every cache-backed member depends on this call.
            Directory.CreateDirectory(NotesRootPath);
            //--- Need to build information cache for all defined items
            RebuildCache();
        }
        //---------------------------------------------------------------------------
        public bool NoteExists(int id)
        {
            return InfoCache.NoteExists(id);
        }
        //---------------------------------------------------------------------------
        public Note GetNote(int id)
        {
            // Existence is checked against the cache, not the disk, so a file added after
            // InitializeStorage is not seen.
            if (!NoteExists(id))
            {
                string errorText = string.Format(ErrorMsg_NoteNotFound, id);
                throw new KeyNotFoundException(errorText);
            }
            return LoadNote(id);
        }
        //---------------------------------------------------------------------------
        public int SaveNote(Note note)
        {
            Note previousNote = null;
            // Works on a clone, so assigning an id or marking the note changed does not alter the
            // caller's note; the caller gets the id from the return value.
            Note noteToSave   = (Note) note.Clone();
            if (noteToSave.Id == 0)
            {
                // Id 0 means new: the current NextId is used and then advanced. For example, 5 is
                // assigned and NextId becomes 6.
                noteToSave.Id = NextId++;
            }
            else
            {
                // The stored version of an existing note is loaded so its old tags can be removed
                // from the cache; the id is expected to have a file on disk.
                previousNote  = LoadNote(noteToSave.Id);
            }
            noteToSave.MarkChanged();
            int    id            = noteToSave.Id;
            string path          = BuildNotePath(id);
            string saveFilename  = BuildNoteSaveFilename(id);
            string noteFilename  = BuildNoteFilename(id);
            string backupFilename 
                        = BuildNoteBackupFilename(id);
            // Creates the folder for this id's block if it does not exist yet, for example Notes_2
            // for ids 2000 to 2999.
            Directory.CreateDirectory(path);
            //--- Save to temp file, file to original file, update information cache
            TransferObjectPersist.SaveTransferObject<TransferNote>(saveFilename, 
                                                                noteToSave.GetTransferObject());
            // The data is written in full to the .save file before it takes the place of the .note
            // file, and the previous .note is kept as .backup. On a first save there is no target,
            // so the .save file is simply renamed.
            IOUtilities.FileReplace(saveFilename, 
                                                     noteFilename, 
                                                     backupFilename);
            // Update summary information cache
            InfoCache.Update(previousNote, new NoteSummary(noteToSave));
            return noteToSave.Id;
        }
        // --------------------------------------------------------------------------
        public void DeleteNote(int id)
        {
            // Unknown ids are ignored.
            if (NoteExists(id))
            {   
                // The note is loaded so Remove receives its stored tags and can drop them from the
                // tag index.
                Note note = LoadNote(id);
                InfoCache.Remove(note);
                File.Delete(BuildNoteFilename(id));
            }
        }
        // --------------------------------------------------------------------------
        public IDictionary<string, int> GetTagInformation()
        {
            // Maps each tag to how many notes carry it, for example work to 3 and home to 1.
            Dictionary<string, int> tagMap = new Dictionary<string, int>();
            foreach (string tag in this.InfoCache.Tags)
            {
                tagMap.Add(tag, InfoCache.GetTagNoteCount(tag));
            }
            return tagMap;
        }
        // --------------------------------------------------------------------------
        public IEnumerable<INoteSummary> GetPriorityNotesSummaries(PriorityLevelEnum minimumPriority)
        {
            List<INoteSummary> summaries = new List<INoteSummary>();
            foreach (int id in this.InfoCache.NoteIds)
            {
                INoteSummary summary = this.InfoCache.GetNoteSummary(id);
                // Compares enum values by their underlying numbers, so the minimum level and
                // everything higher is included.
                if (summary.PriorityLevel >= minimumPriority)
                {
                    summaries.Add(summary);
                }
            }
            return summaries;
        }
        // --------------------------------------------------------------------------
        public IEnumerable<INoteSummary> GetNoteSummariesForTag(string tag)
        {
            List<INoteSummary> noteSummaries = new List<INoteSummary>();
            // Ids come from the tag index and are looked up in the summary map, which Add and
            // Remove keep in step with it.
            foreach (int id in this.InfoCache.GetTagNoteIds(tag))
            {
                noteSummaries.Add(this.InfoCache.GetNoteSummary(id));
            }
            return noteSummaries;
        }
        // --------------------------------------------------------------------------
        public IEnumerable<INoteSummary> FindNotes(SearchCriteria searchCriteria)
        {
            // Validate the data and decide if we can do the search
            SearchCriteria.Validate(searchCriteria);
            
            // Build up helper data used for searching
            List<INoteSummary> foundSummaries = new List<INoteSummary>();
            string searchText = null;
            // The search text is lowered once here, and each title and body is lowered below, so
            // matching ignores case: "Milk" finds "buy milk".
            if (searchCriteria.HasValidSearchText)
            {
                searchText = searchCriteria.SearchText.ToLower();
            }

            // Iterate notes and apply search criteria to results to build list to return
            INoteSummary noteSummary;
            string noteBody;
            foreach (int id in InfoCache.NoteIds)
            {
                // Full notes are read from disk only when a text search is requested. Otherwise
                // the cached summary is used and the body is treated as empty, so tag-only
                // searches do not touch the files.
                if (searchCriteria.IsTextSearchRequested)
                {
                    Note note = LoadNote(id);
                    noteSummary = note;
                    noteBody    = note.Text;
                }
                else
                {
                   noteSummary = this.InfoCache.GetNoteSummary(id);
                   noteBody    = "";
                }

                //--- Look for notes that match the criteria and add to found list
                bool selectNote = true;
                //--- Optional text search
                if (selectNote && searchCriteria.HasValidSearchText)
                {
                    bool titleMatch = noteSummary.Title.ToLower().Contains(searchText);
                    bool bodyMatch  = noteBody.ToLower().Contains(searchText);
                    // A mode not listed here leaves selectNote true, so the text does not filter
                    // the note.
                    switch (searchCriteria.SearchMode)
                    {
                        case SearchModeEnum.InTitle:
                            selectNote = titleMatch;
                            break;

                        case SearchModeEnum.InBody:
                            selectNote = bodyMatch;
                            break;

                        case SearchModeEnum.InTitleOrBody:
                            selectNote = (titleMatch || bodyMatch);
                            break;

                        default:
                            break;
                    }
                }
                //--- Optional tag search
                if (selectNote && searchCriteria.HasValidTags)
                {
                    // Every criteria tag must be present, matched exactly with case via
                    // List.Contains. Criteria a,b match a note tagged a,b,c but not one tagged
                    // only a.
                    List<string> noteTags = new List<string>(noteSummary.Tags);
                    foreach (string tag in searchCriteria.Tags)
                    {
                        if (!noteTags.Contains(tag))
                        {
                            selectNote = false;
                            break;
                        }
                    }
                }
                if (selectNote)
                {
                    // Adds the full Note when it was loaded, otherwise the cached summary; both
                    // are INoteSummary.
                    foundSummaries.Add(noteSummary);
                }
            }
            return foundSummaries;
        }
        #endregion
        #region Utility Methods
        // --------------------------------------------------------------------------
        private void RebuildCache()
        {
            // Starts from an empty cache so that the result reflects only what is on disk now.
            InfoCache = new NoteInfoCache();
            DirectoryInfo parent = new DirectoryInfo(NotesRootPath);
            foreach (DirectoryInfo child in parent.GetDirectories(
                    NotesBlockDirectoryPrefix + WildcardCharacter))
            {
                foreach (FileInfo file in child.GetFiles(
                    NoteFilePrefix + WildcardCharacter + NoteExtension))
                {
                    // Load up note but skip bad files
                    try
                    {
                        // A file that fails to load, or whose id is already cached, throws and is
                        // skipped. NextId is raised before Add, so a skipped duplicate's id still
                        // counts.
                        Note note = LoadNote(file.FullName);
                        if (note.Id >= NextId)
                        {
                            // Keeps new ids above every stored one: after finding ids 3 and 17,
                            // NextId is 18.
                            NextId = note.Id+1;
                        }
                        InfoCache.Add(new NoteSummary(note));
                    }
                    catch (Exception)
                    {
                        // Assume no note
                        continue;
                    }
                }
            }
        }
        // --------------------------------------------------------------------------
        private string BuildNotePath(int id)
        {
            // Integer division puts 1000 ids in each folder: id 999 goes to Notes_0 and id 1234 to
            // Notes_1.
            int bucketId = id / 1000;
            return Path.Combine(NotesRootPath, 
                        NotesBlockDirectoryPrefix + bucketId);
        }
        // --------------------------------------------------------------------------
        private string BuildBaseNoteFilename(int id)
        {
            return Path.Combine(BuildNotePath(id), NoteFilePrefix + id);
        }
        // --------------------------------------------------------------------------
        private string BuildNoteFilename(int id)
        {
            return BuildBaseNoteFilename(id) + NoteExtension;
        }
        // --------------------------------------------------------------------------
        private string BuildNoteSaveFilename(int id)
        {
            return BuildBaseNoteFilename(id) + NoteSaveExtension;
        }
        // --------------------------------------------------------------------------
        private string BuildNoteBackupFilename(int id)
        {
            return BuildBaseNoteFilename(id) + NoteBackupExtension;
        }
        // --------------------------------------------------------------------------
        private Note LoadNote(int id)
        {
            // Reads the file for this id directly, without checking the cache.
            return LoadNote(BuildNoteFilename(id));
        }
        // --------------------------------------------------------------------------
        private Note LoadNote(string filename)
        {
            return new Note(TransferObjectPersist.LoadTransferObject<
                                             TransferNote>(filename));
        }
        #endregion
    }
}
