/*
 * Serves as the base for the views. A subclass registers one handler per command name with
 * AddSupportedCommand, and the main window asks SupportsCommand before calling ExecuteCommand.
 * Commands a view wants run, such as a title change, are raised through AddCommandToQueue rather
 * than run directly, so they run in queue order. The main window sets NoteManager after
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Galrora.CloudPad.Commands;
using Galrora.CloudPad.NoteManagers;

namespace Galrora.CloudPad.ViewManagers
{
    /// <summary>
    /// A view the main window shows: it runs the commands registered for it and hands the
    /// commands it raises to the main window through AddCommandToQueue.
    /// </summary>
    public class BaseViewManager : UserControl
    {
        /// <summary>
        /// Keys are command names; each name holds at most one handler, since Dictionary.Add throws
        /// on a duplicate.
        /// </summary>
        private readonly Dictionary<string, Action<CommandEventArgs>> _supportedCommands
                            = new Dictionary<string, Action<CommandEventArgs>>();
        // --------------------------------------------------------------------------
        public event EventHandler<CommandEventArgs> AddCommandToQueue;
        // --------------------------------------------------------------------------
        public INoteManager NoteManager { get; set; }
        // --------------------------------------------------------------------------
        public bool SupportsCommand(string name)
        {
            return _supportedCommands.ContainsKey(name);
        }
        // --------------------------------------------------------------------------
        public void ExecuteCommand(CommandEventArgs command)
        {
            // Throws KeyNotFoundException for an unregistered name, so callers check
            // SupportsCommand first.
            _supportedCommands[command.Name](command);
        }
        // --------------------------------------------------------------------------
        public virtual bool IsViewLocked()
        {
            // Subclasses override this to return true while they hold edits they cannot give up;
            // while it returns true, the main window ignores view changes.
            return false;
        }
        // --------------------------------------------------------------------------
        protected void AddSupportedCommand(string name, Action<CommandEventArgs> handler)
        {
            _supportedCommands.Add(name, handler);
        }
        // --------------------------------------------------------------------------
        protected void UpdateFormTitle(string title)
        {
            RaiseEventAddCommandToQueue(this, CommandBuilder.UpdateTitle(title));
        }
        // --------------------------------------------------------------------------
        protected void RaiseEventAddCommandToQueue(object sender, CommandEventArgs command)
        {
            // With no subscriber the command is dropped.
            if (AddCommandToQueue != null)
            {
                AddCommandToQueue(sender, command);
            }
        }
    }
}
