/*
 * Tests the bounded command history and the building of commands from link names. The history test
 * walks back and forward and checks that saving after a step back drops the entries ahead. It also
 * checks that saving past the capacity drops the oldest entry. The Named test checks argument
 * parsing, command types, history flags and the errors for bad input.
 */
using System;
using Galrora.CloudPad.Commands;
using Galrora.CloudPad.NoteManagers;
using Xunit;

namespace Galrora.CloudPad.Tests
{
    public class CommandTests
    {
        [Fact]
        public void HistoryGoesBackAndForwardCutsWhatLiesAheadAndKeepsItsSize()
        {
            // Capacity 3, and a new history has nowhere to go either way.
            CommandHistory history = new CommandHistory(3);
            Assert.False(history.PreviousAvailable || history.NextAvailable);
            CommandEventArgs a = CommandBuilder.CloudTagView(), b = CommandBuilder.AllNotesView(),
                             c = CommandBuilder.NoteCreate(), d = CommandBuilder.SearchMode();
            history.SaveCommand(a);
            history.SaveCommand(b);
            history.SaveCommand(c);
            // GetPrevious only peeks: the two moves that follow still go from c back to a.
            Assert.Same(b, history.GetPrevious());
            history.MovePrevious();
            history.MovePrevious();
            Assert.False(history.PreviousAvailable);
            // Moving before the first entry throws instead of staying put.
            Assert.Throws<InvalidOperationException>(() => history.MovePrevious());
            Assert.Same(b, history.GetNext());
            history.MoveNext();

            // At b, at index 1, saving d discards c, which gives a, b, d with the position at
            // index 2.
            history.SaveCommand(d);
            Assert.False(history.NextAvailable);
            Assert.Equal(2, history.CurrentPosition);
            Assert.Same(b, history.GetPrevious());

            // Saving c makes four entries, over the capacity of 3, so a is dropped. That leaves b,
            // d, c with the position still at the last index, 2.
            history.SaveCommand(c);
            Assert.Equal(2, history.CurrentPosition);
            history.MovePrevious();
            history.MovePrevious();
            Assert.Same(d, history.GetNext());
            // A capacity of zero is rejected.
            Assert.Throws<ArgumentOutOfRangeException>(() => new CommandHistory(0));
        }

        [Fact]
        public void NamedBuildsTheCommandsThatLinksCarry()
        {
            // The TagView argument stays a string, spaces included, and the command is a view
            // change kept in history.
            CommandEventParamArgs<string> tag = (CommandEventParamArgs<string>)CommandBuilder.Named("TagView", "two words");
            Assert.Equal("two words", tag.Argument);
            Assert.Equal(CommandTypeEnum.ViewChange, tag.CommandType);
            Assert.True(tag.SaveInHistory);
            // NoteView parses its text into an int.
            Assert.Equal(5, ((CommandEventParamArgs<int>)CommandBuilder.Named("NoteView", "5")).Argument);
            Assert.Equal(CommandNames.NoteEdit, CommandBuilder.Named("NoteEdit", "3").Name);
            CommandEventParamArgs<PriorityLevelEnum> priority
                = (CommandEventParamArgs<PriorityLevelEnum>)CommandBuilder.Named("PriorityView", "");
            // An empty PriorityView argument yields Low.
            Assert.Equal(PriorityLevelEnum.Low, priority.Argument);
            // DisplayAbout is form-level and is not saved in history.
            CommandEventArgs about = CommandBuilder.Named("DisplayAbout", "");
            Assert.Equal(CommandTypeEnum.FormLevel, about.CommandType);
            Assert.False(about.SaveInHistory);
            Assert.Equal(CommandTypeEnum.CurrentView, CommandBuilder.Named("PrintCurrentView", "").CommandType);

            // ClearHistory is not accepted as a link name, and the message is the format string
            // filled with that name.
            ArgumentException unknown = Assert.Throws<ArgumentException>(() => CommandBuilder.Named("ClearHistory", ""));
            Assert.Equal(string.Format(CommandBuilder.ErrorMsg_UnknownNamedCommand, "ClearHistory"), unknown.Message);
            // A non-numeric NoteView argument fails with FormatException.
            Assert.Throws<FormatException>(() => CommandBuilder.Named("NoteView", "abc"));
        }
    }
}
