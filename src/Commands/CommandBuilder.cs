/*
 * Builds the command objects that the program passes between its parts. Each one pairs a name from
 * CommandNames with a command type and a boolean flag, and some also carry a typed argument. Named
 * turns a command name and a text argument, such as those parsed from a clicked link, into the
 * same objects that the typed factory methods return, so both routes produce identical commands.
 * FormLevel and CurrentView commands are built with the flag false, and ViewChange commands with
 * it true.
 */
using System;
using Galrora.CloudPad.NoteManagers;
using BuiltIn = Galrora.CloudPad.Commands.CommandNames;

namespace Galrora.CloudPad.Commands
{
    public static class CommandBuilder
    {
        /// <summary>
        /// Format string for the ArgumentException that Named throws; {0} receives the unrecognised
        /// command name.
        /// </summary>
        public const string ErrorMsg_UnknownNamedCommand
                        = "Uknown named command of {0}.";
        #region Public Methods
        // --------------------------------------------------------------------------
        public static CommandEventArgs Named(string command, string argument)
        {
            // Only the names listed here can be built from text. UpdateTitle, ClearHistory and
            // SearchResults have factories but no case here, so passing their names falls to the
            // exception at the end.
            switch (command)
            {
                case BuiltIn.DisplayAbout:
                    return DisplayAbout();
                    
                case BuiltIn.PrintCurrentView:
                    return PrintCurrentView();

                case BuiltIn.PriorityNotesView:
                    // A named request carries no priority, so Low is always passed as the level.
                    return PriorityNotesView(PriorityLevelEnum.Low);

                case BuiltIn.CloudTagView:
                    return CloudTagView();

                case BuiltIn.AllNotesView:
                    return AllNotesView();

                case BuiltIn.TagView:
                    // The text argument is passed through unchanged as the tag.
                    return TagView(argument);

                case BuiltIn.NoteCreate:
                    return NoteCreate();

                case BuiltIn.NoteView:
                    // Convert.ToInt32 parses the argument as the note id. "42" gives 42, a null
                    // argument gives 0, and non-numeric text such as "abc" throws FormatException
                    // out of Named.
                    return NoteView(Convert.ToInt32(argument));

                case BuiltIn.NoteEdit:
                    // The argument is parsed the same way as for NoteView, and the resulting id
                    // names the note to edit.
                    return NoteEdit(Convert.ToInt32(argument));

                case BuiltIn.SearchMode:
                    return SearchMode();

                // Any other name, including null, ends here and is reported as an
                // ArgumentException that names it.
                default:
                string errorMsg = string.Format(ErrorMsg_UnknownNamedCommand,
                                                        command);
                throw new ArgumentException(errorMsg);
            }
        }
        // --------------------------------------------------------------------------
        public static CommandEventArgs DisplayAbout()
        {
            // Form-level command with no argument; like the other non-view commands it passes
            // false as the flag.
            return new CommandEventArgs(BuiltIn.DisplayAbout, CommandTypeEnum.FormLevel, false);
        }
        // --------------------------------------------------------------------------
        public static CommandEventParamArgs<string> UpdateTitle(string title)
        {
            // Wraps the title text as the typed argument of a form-level command.
            return new CommandEventParamArgs<string>(BuiltIn.UpdateTitle, title,
                                              CommandTypeEnum.FormLevel, false);
        }
        // --------------------------------------------------------------------------
        public static CommandEventArgs ClearHistory()
        {
            return new CommandEventArgs(BuiltIn.ClearHistory, CommandTypeEnum.FormLevel, false);
        }
        // --------------------------------------------------------------------------
        public static CommandEventArgs CloudTagView()
        {
            return new CommandEventArgs(BuiltIn.CloudTagView, CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventArgs AllNotesView()
        {
            return new CommandEventArgs(BuiltIn.AllNotesView, CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventParamArgs<PriorityLevelEnum> PriorityNotesView(PriorityLevelEnum priority)
        {
            return new CommandEventParamArgs<PriorityLevelEnum>(
                                    BuiltIn.PriorityNotesView,
                                    priority, CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventParamArgs<string> TagView(string tag)
        {
            return new CommandEventParamArgs<string>(BuiltIn.TagView, tag,
                          CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventArgs NoteCreate()
        {
            return new CommandEventArgs(BuiltIn.NoteCreate, CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventParamArgs<int> NoteView(int id)
        {
            // The id is carried as an int argument, and HTMLDisplayControl casts the command back
            // to CommandEventParamArgs<int> to read it.
            return new CommandEventParamArgs<int>(BuiltIn.NoteView, id,
                            CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventParamArgs<int> NoteEdit(int id)
        {
            return new CommandEventParamArgs<int>(BuiltIn.NoteEdit, id,
                            CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventArgs SearchMode()
        {
            return new CommandEventArgs(BuiltIn.SearchMode, CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventParamArgs<SearchCriteria> SearchResults(
                                                   SearchCriteria criteria)
        {
            // The criteria object itself is the argument; HTMLDisplayControl reads its SearchText
            // to build the window title.
            return new CommandEventParamArgs<SearchCriteria>(
                                      BuiltIn.SearchResults, criteria,
                                      CommandTypeEnum.ViewChange, true);
        }
        // --------------------------------------------------------------------------
        public static CommandEventArgs PrintCurrentView()
        {
            // Typed CurrentView rather than ViewChange, and HTMLDisplayControl answers it by
            // opening the print dialog for the page it is showing.
            return new CommandEventArgs(BuiltIn.PrintCurrentView,
                                        CommandTypeEnum.CurrentView, false);
        }
        #endregion
    }
}
