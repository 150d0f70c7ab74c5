namespace Galrora.CloudPad.Commands
{
    /// <summary>
    /// A named command that carries an argument, such as a note id or a tag.
    /// </summary>
    public class CommandEventParamArgs<T> : CommandEventArgs
    {
        public CommandEventParamArgs(string name, T argument, CommandTypeEnum commandType,
                                     bool saveInHistory)
            : base(name, commandType, saveInHistory)
        {
            Argument = argument;
        }
        // --------------------------------------------------------------------------
        public T Argument { get; private set; }
    }
}
