/*
 * Holds the in-memory index that answers note and tag queries without reading files. It pairs a
 * map from note id to summary with a tag-to-ids cache, and Add and Remove keep the two in step by
 * walking each summary's tags. Update is remove-then-add, so a changed note is re-indexed from
 * scratch.
 */
using System;
using System.Collections.Generic;

namespace Galrora.CloudPad.NoteManagers
{
    public class NoteInfoCache
    {
        #region Object Lifecycle
        // --------------------------------------------------------------------------
        public NoteInfoCache()
        {
            NoteSummaries = new Dictionary<int, INoteSummary>();
            TagContents   = new TagNoteIdCache();
        }
        #endregion
        #region Public Properties
        // --------------------------------------------------------------------------
        private Dictionary<int, INoteSummary> NoteSummaries { get; set; }
        // --------------------------------------------------------------------------
        private TagNoteIdCache TagContents { get; set; }
        // --------------------------------------------------------------------------
        public int NoteCount
        {
            get { return NoteSummaries.Count; }
        }
        // --------------------------------------------------------------------------
        public int TagCount
        {
            get { return TagContents.TagCount; }
        }
        // --------------------------------------------------------------------------
        public IEnumerable<int> NoteIds
        {
            get { return NoteSummaries.Keys; }
        }
        // --------------------------------------------------------------------------
        public IEnumerable<string> Tags
        {
            get { return TagContents.Tags; }
        }
        #endregion
        #region Public Methods
        // --------------------------------------------------------------------------
        public bool NoteExists(int id)
        {
            return NoteSummaries.ContainsKey(id);
        }
        // --------------------------------------------------------------------------
        public INoteSummary GetNoteSummary(int id)
        {
            // Uses the dictionary indexer, so an unknown id throws KeyNotFoundException; call
            // NoteExists first.
            return NoteSummaries[id];
        }
        // --------------------------------------------------------------------------
        public void Add(INoteSummary noteSummary)
        {
            // Dictionary.Add throws on a duplicate id before any tag is indexed, so a failed Add
            // leaves the cache unchanged.
            NoteSummaries.Add(noteSummary.Id, noteSummary);
            foreach(string tag in noteSummary.Tags)
            {
                TagContents.Add(tag, noteSummary.Id);
            }
        }
        // --------------------------------------------------------------------------
        public void Update(INoteSummary before, INoteSummary after)
        {
   
            // before is null for a brand-new note, so there is nothing to remove.
            if (before != null)
            {
                Remove(before);
            }
            Add(after);
        }
        // --------------------------------------------------------------------------
        public void Remove(INoteSummary noteSummary)
        {
            // Removal walks the tags on the summary passed in, so that summary must carry the tags
            // that were indexed for this id.
            NoteSummaries.Remove(noteSummary.Id);
            foreach (string tag in noteSummary.Tags)
            {
                TagContents.Remove(tag, noteSummary.Id);
            }
        }
        // --------------------------------------------------------------------------
        public int GetTagNoteCount(string tag)
        {
            return TagContents.GetTagNoteCount(tag);
        }
        // --------------------------------------------------------------------------
        public IEnumerable<int> GetTagNoteIds(string tag)
        {
            return TagContents.GetTagNoteIds(tag);
        }
        #endregion
    }
}
