/*
 * Keeps a bounded back/forward list of commands with a cursor, CurrentPosition, which is -1 when
 * the list is empty and otherwise indexes the current command. The Get methods peek at the
 * neighbouring command without moving the cursor. The Move methods shift the cursor and throw when
 * the move is not available, so callers check PreviousAvailable or NextAvailable first.
 * SaveCommand drops everything after the cursor, evicts the oldest entry once MaxSize is reached,
 * appends the command and puts the cursor on it.
 */
using System;
using System.Collections.Generic;

namespace Galrora.CloudPad.Commands
{
    public class CommandHistory
    {
        public const string ErrorMsg_InvalidCommandHistorySize 
                            = "The command history must be able to hold 1 or more commands";
        public const string ErrorMsg_NoPreviousCommand
                            = "No commands before the current position in the command history";
        public const string ErrorMsg_NoNextCommand
                            = "No commands after the current position in the command history";
        /// <summary>
        /// Cursor value meaning there is no current command; Clear sets it, and both availability
        /// checks then report false.
        /// </summary>
        private const int   InvalidPosition = -1;
        private readonly int _maxSize;
        private List<CommandEventArgs> _history = new List<CommandEventArgs>();
        #region Object Lifecycle
        // --------------------------------------------------------------------------
        public CommandHistory(int maxSize)
        {
            // A size of zero or less could never hold the entry that SaveCommand appends, so it is
            // rejected here.
            if (maxSize <= 0)
            {
                throw new ArgumentOutOfRangeException(ErrorMsg_InvalidCommandHistorySize);
            }
            this._maxSize = maxSize;
            this.Clear();
        }
        #endregion
        #region Public Commands
        // --------------------------------------------------------------------------
        public void Clear()
        {
            this._history.Clear();
            this.CurrentPosition = InvalidPosition;
        }
        // --------------------------------------------------------------------------
        public int MaxSize
        {
            get { return this._maxSize; }
        }
        // --------------------------------------------------------------------------
        public int CurrentPosition { get; private set; }
        // --------------------------------------------------------------------------
        public bool PreviousAvailable
        {
            // False both at the first entry (0) and when the list is empty (-1).
            get { return CurrentPosition > 0; }
        }
        // --------------------------------------------------------------------------
        public bool NextAvailable
        {
            // True only when at least one entry lies after the cursor. With 3 entries and the
            // cursor at 1, index 2 is next; with the cursor at 2, nothing is.
            get { return CurrentPosition != InvalidPosition && 
                         CurrentPosition < (this._history.Count - 1); }
        }
        // --------------------------------------------------------------------------
        public void MovePrevious()
        {
            if (!PreviousAvailable)
            {
                throw new InvalidOperationException(ErrorMsg_NoPreviousCommand);
            }
            CurrentPosition--;
        }
        // --------------------------------------------------------------------------
        public void MoveNext()
        {
            if (!NextAvailable)
            {
                throw new InvalidOperationException(ErrorMsg_NoNextCommand);
            }
            CurrentPosition++;
        }
        // --------------------------------------------------------------------------
        public CommandEventArgs GetPrevious()
        {
            if (!PreviousAvailable)
            {
                throw new InvalidOperationException(ErrorMsg_NoPreviousCommand);
            }
            // Peeks without moving the cursor; MovePrevious is what actually steps back.
            return this._history[CurrentPosition - 1];
        }
        // --------------------------------------------------------------------------
        public CommandEventArgs GetNext()
        {
            if (!NextAvailable)
            {
                throw new InvalidOperationException(ErrorMsg_NoNextCommand);
            }
            return this._history[CurrentPosition + 1];
        }
        // --------------------------------------------------------------------------
        public void SaveCommand(CommandEventArgs command)
        {
            // Typical usage is to save commands that are current, any commands
            // that are outdated due to user undo command are simply removed
            TruncateHistory();
            // Example with MaxSize 3: history A,B,C with the cursor on C. Saving D truncates
            // nothing, MakeSpace drops A, and the result is B,C,D with the cursor at 2. If the
            // cursor had first moved back to B, C would be truncated, no eviction would be needed,
            // and the result would be A,B,D.
            MakeSpace();
            this._history.Add(command);
            // The cursor always ends on the command just added.
            CurrentPosition = this._history.Count - 1;
        }
        #endregion
        #region Private Commands
        // --------------------------------------------------------------------------
        private void MakeSpace()
        {
            // This runs after truncation, so Count already excludes the discarded forward entries.
            if (this._history.Count < MaxSize)
            {
                return;
            }
            // Evicts the oldest command; moving the cursor down keeps it on the same command after
            // the indices shift.
            this._history.RemoveAt(0);
            if( CurrentPosition > 0)
            {
                CurrentPosition--;
            }
        }
        // --------------------------------------------------------------------------
        private void TruncateHistory()
        {
            if (!this.NextAvailable)
            {
                return;
            }
            // Removes every entry after the cursor. With 5 entries and the cursor at 1, it removes
            // 3 entries starting at index 2.
            this._history.RemoveRange(CurrentPosition+1, 
                                      this._history.Count-CurrentPosition-1);
        }
        #endregion
    }
}
