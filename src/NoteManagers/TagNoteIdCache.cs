using System.Collections.Generic;
using Galrora.CloudPad.Collections;

namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// Cache for tracking lookup of Notes by Tags.  Mainly
    /// abstracts operations of the Tags collection behind the
    /// interface of the Note Manager to ease coding of that 
    /// component.
    /// </summary>
    public class TagNoteIdCache
    {
        /// <summary>
        /// Default constructor.  Instantiates the dictionary of
        /// tags and lists of note ids.
        /// </summary>
        public TagNoteIdCache()
        {
            // The tag keys use the default comparer, so tags that differ only in case are stored
            // as separate entries.
            TagNoteIds = new Dictionary<string, UniqueList<int>>();
        }

        /// <summary>
        /// Mapping of tags to lists of note ids.
        /// </summary>
        private Dictionary<string, UniqueList<int>> TagNoteIds { get; set; }

        /// <summary>
        /// Number of unique Tags in the lookup cache (i.e., excluding
        /// each tag's count of notes).
        /// </summary>
        public int TagCount
        {
            get { return TagNoteIds.Count; }
        }

        /// <summary>
        /// Direct access to the collection of tags in the cache,
        /// i.e., not including counts.
        /// </summary>
        public IEnumerable<string> Tags
        {
            get { return TagNoteIds.Keys; }
        }

        /// <summary>
        /// Add the specified note id to the list of note ids for
        /// the specified tag,
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="noteId"></param>
        public void Add(string tag, int noteId)
        {
            UniqueList<int> noteIds = null;
            // The first note for a tag creates that tag's list. UniqueList keeps a repeated add of
            // the same id from counting the note twice.
            if (TagNoteIds.ContainsKey(tag))
            {
                noteIds = TagNoteIds[tag];
            }
            else
            {
                noteIds = new UniqueList<int>();
                TagNoteIds.Add(tag, noteIds);
            }
            noteIds.Add(noteId);
        }

        /// <summary>
        /// Remove the specified note from the list of notes being
        /// collected by the specified tag.
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="noteId"></param>
        public void Remove(string tag, int noteId)
        {
            // A tag that is not in the cache throws KeyNotFoundException. Removing an id that is
            // not listed leaves the list as it is.
            TagNoteIds[tag].Remove(noteId);
            // if it's empty, clean it out
            if (TagNoteIds[tag].Count == 0)
            {
                // Removing a tag once its list is empty keeps TagCount and Tags limited to tags
                // that still have notes.
                TagNoteIds.Remove(tag);
            }
        }

        /// <summary>
        /// Returns the count of notes associated with the specified tag.
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public int GetTagNoteCount(string tag)
        {
            // An unknown tag throws instead of returning 0.
            return TagNoteIds[tag].Count;
        }

        /// <summary>
        /// Enumerator that will return the note ids for the specified
        /// tag; values might be validated by caller.
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public IEnumerable<int> GetTagNoteIds(string tag)
        {
            // The live internal list is returned, so changes made through Add or Remove show up in
            // an enumeration that is still in progress.
            return TagNoteIds[tag];
        }
    }
}
