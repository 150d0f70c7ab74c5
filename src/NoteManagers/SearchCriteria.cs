using System;

namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// Criteria collection for use with INoteManager.Find().
    /// Contains search text, search mode, and the list of
    /// tags that must match (all tags).
    /// </summary>
    public class SearchCriteria
    {
        /// <summary>
        /// Error message about no search criteria.
        /// </summary>
        public const string ErrorMsg_NoSearchCriteria = "No search criteria supplied";

        /// <summary>
        /// Search mode, i.e. where to look for a match.
        /// </summary>
        public SearchModeEnum SearchMode { get; set; }

        /// <summary>
        /// Text for use in searching that will be trimmed of leading and
        /// trailing whitespace before searching.
        /// </summary>
        public string SearchText { get; set; }

        /// <summary>
        /// On TagsOnly mode searches, tags that must be present
        /// for Find() to claim a successful match.
        /// </summary>
        public string[] Tags { get; set; }

        /// <summary>
        /// True if searching would apply the search text; false if searching
        /// only by tags.
        /// </summary>
        public bool IsTextSearchRequested
        {
            get
            {
                // InTitleOrBody and InBody count as text searches. Every other mode searches by
                // tags only.
                return SearchMode == SearchModeEnum.InBody
                    || SearchMode == SearchModeEnum.InTitleOrBody;
            }
        }

        /// <summary>
        /// True if there's a non-null, non-empty-string set
        /// of seach text.
        /// </summary>
        public bool HasValidSearchText
        {
            // Whitespace-only text passes this check even though it is trimmed before searching.
            get { return SearchText != null && SearchText.Length > 0; }
        }

        /// <summary>
        /// True if there's a non-null, non-empty-Tags array
        /// of broken-down tags to search for.
        /// </summary>
        public bool HasValidTags
        {
            get
            {
                // An empty array is invalid. A single null or empty entry makes the whole set
                // invalid.
                if (Tags != null && Tags.Length > 0)
                {
                    foreach (string tag in Tags)
                    {
                        if (tag == null || tag.Length == 0)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Confirms that the specified search criteria, if not null,
        /// contains search-text or tags of valid non-null, non-empty-string
        /// non-null-containing arrays.
        /// </summary>
        /// <param name="toValidate"></param>
        public static void Validate(SearchCriteria toValidate)
        {
            // A request is valid with text alone or with tags alone. Search mode is not checked
            // here.
            if (toValidate == null
                || (!toValidate.HasValidSearchText && !toValidate.HasValidTags))
            {
                throw new ArgumentException(ErrorMsg_NoSearchCriteria);
            }
        }
    }
}
