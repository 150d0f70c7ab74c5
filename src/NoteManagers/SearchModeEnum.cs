namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// Where SearchCriteria's search text is looked for; TagsOnly applies the tags alone.
    /// </summary>
    public enum SearchModeEnum
    {
        InTitle,
        InBody,
        InTitleOrBody,
        TagsOnly
    }
}
