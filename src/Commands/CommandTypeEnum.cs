namespace Galrora.CloudPad.Commands
{
    /// <summary>
    /// Where a command is carried out: by the main window, by the view that supports it, or by
    /// the view now shown.
    /// </summary>
    public enum CommandTypeEnum
    {
        FormLevel,
        ViewChange,
        CurrentView
    }
}
