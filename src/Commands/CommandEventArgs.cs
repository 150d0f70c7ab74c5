/*
 * Carries a command through the event that views raise and through the main window's queue. Name
 * picks the handler, CommandType picks who runs it, and SaveInHistory decides whether a view
 * change is recorded for Back and Forward. All three are set once, in the constructor.
 */
using System;

namespace Galrora.CloudPad.Commands
{
    /// <summary>
    /// A named command; view changes are kept in the main window's back/forward history.
    /// </summary>
    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string name, CommandTypeEnum commandType, bool saveInHistory)
        {
            Name          = name;
            CommandType   = commandType;
            SaveInHistory = saveInHistory;
        }
        // --------------------------------------------------------------------------
        public string Name { get; private set; }
        // --------------------------------------------------------------------------
        public CommandTypeEnum CommandType { get; private set; }
        // --------------------------------------------------------------------------
        public bool SaveInHistory { get; private set; }
    }
}
