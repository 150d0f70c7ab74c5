/*
 * Holds a note's tags in a list that drops repeats. A set of tags is built empty or from an array
 * that may be null, and is turned back into an array or a comma-separated string.
 */
using System.Collections.Generic;
using Galrora.CloudPad.Collections;
using Galrora.CloudPad.Utilities;

namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// A note's tags, each held once.
    /// </summary>
    public class Tags : UniqueList<string>
    {
        public Tags()
        {
        }
        // --------------------------------------------------------------------------
        public Tags(string[] tags)
        {
            // A note file without tags gives null.
            if (tags != null)
            {
                foreach (string tag in tags)
                {
                    // Add goes through UniqueList's InsertItem with default string equality, so
                    // {"a", "b", "a", "A"} gives "a", "b", "A", in that order.
                    Add(tag);
                }
            }
        }
        // --------------------------------------------------------------------------
        public string[] ToArray()
        {
            return new List<string>(this).ToArray();
        }
        // --------------------------------------------------------------------------
        public string ToCommaSeparatedList()
        {
            return StringUtilities.CreateCommaSeparatedList(this);
        }
    }
}
