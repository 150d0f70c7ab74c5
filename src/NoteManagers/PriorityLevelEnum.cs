namespace Galrora.CloudPad.NoteManagers
{
    /// <summary>
    /// A note's priority, lowest first; levels are compared as numbers.
    /// </summary>
    public enum PriorityLevelEnum
    {
        None,
        Low,
        Medium,
        High,
        Critical
    }
}
