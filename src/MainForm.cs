/*
 * Builds the note store under the user's application data folder, gives the same store to each of
 * the three views, and sends every command from the toolbar, the Back and Forward buttons and the
 * views through one first-in, first-out queue. QueueCommand posts a single ProcessCommandQueue
 * call with BeginInvoke, so commands run on the UI thread after the raising event returns.
 * RunCommand dispatches by CommandType: form-level commands act on the window, view changes find a
 * view that supports the name and show it, and current-view commands go to the view now shown. A
 * shared CommandHistory records view changes, and the Back and Forward buttons are set from it
 * after each drain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Galrora.CloudPad.Commands;
using Galrora.CloudPad.NoteManagers;
using Galrora.CloudPad.ViewManagers;

namespace Galrora.CloudPad
{
    /// <summary>
    /// Hosts the views, one shown at a time, and runs the commands that the toolbar and the views
    /// raise, in order, after the event that raised each one has returned.
    /// </summary>
    public partial class MainForm : Form
    {
        public const string ProgramName = "Cloud Pad";
        public const string NotesFolderName = "CloudPad";
        public const int HistorySize = 50;
        /// <summary>
        /// The history move queued with each command: 0 for a new command, -1 when it came from
        /// Back, 1 when it came from Forward. RunCommand uses it to move the history cursor instead
        /// of saving the command again.
        /// </summary>
        private const int NoHistoryMove = 0;
        private const int HistoryMoveBack = -1;
        private const int HistoryMoveForward = 1;
        private readonly CommandHistory _history = new CommandHistory(HistorySize);
        /// <summary>
        /// Each entry pairs a command with its history move, and the queue keeps commands in the
        /// order they were raised.
        /// </summary>
        private readonly Queue<Tuple<CommandEventArgs, int>> _commandQueue
                            = new Queue<Tuple<CommandEventArgs, int>>();
        private readonly List<BaseViewManager> _views = new List<BaseViewManager>();
        private readonly Dictionary<ToolStripItem, Func<CommandEventArgs>> _toolbarCommands;
        private BaseViewManager _activeView;
        /// <summary>
        /// True from the moment a ProcessCommandQueue call is posted until it finishes, so
        /// QueueCommand never posts a second one while the first is pending.
        /// </summary>
        private bool _queueScheduled;

        #region Object Lifecycle
        // --------------------------------------------------------------------------
        public MainForm()
        {
            InitializeComponent();
            string rootPath = Path.Combine(Environment.GetFolderPath(
                                Environment.SpecialFolder.ApplicationData), NotesFolderName);
            INoteManager noteManager = new NoteManagerFileBased(rootPath);
            noteManager.InitializeStorage();
            foreach (BaseViewManager view in new BaseViewManager[] { HtmlView, NoteView, SearchView })
            {
                view.NoteManager = noteManager;
                view.AddCommandToQueue += View_AddCommandToQueue;
                _views.Add(view);
            }
            // Each button maps to a factory, so every click builds a fresh command; the Priority
            // button passes Low as the minimum priority.
            _toolbarCommands = new Dictionary<ToolStripItem, Func<CommandEventArgs>>
            {
                { ButtonCloudTag, CommandBuilder.CloudTagView },
                { ButtonAllNotes, CommandBuilder.AllNotesView },
                { ButtonPriorityNotes, () => CommandBuilder.PriorityNotesView(PriorityLevelEnum.Low) },
                { ButtonSearchNotes, CommandBuilder.SearchMode },
                { ButtonAddNote, CommandBuilder.NoteCreate },
                { ButtonPrintAction, CommandBuilder.PrintCurrentView },
                { ButtonHelp, CommandBuilder.DisplayAbout }
            };
            Text = ProgramName;
        }
        // --------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The first view is queued like a toolbar command, so it runs only after loading has
            // finished.
            QueueCommand(CommandBuilder.CloudTagView(), NoHistoryMove);
        }
        #endregion

        #region Command Queue
        // --------------------------------------------------------------------------
        private void QueueCommand(CommandEventArgs command, int historyMove)
        {
            _commandQueue.Enqueue(Tuple.Create(command, historyMove));
            if (!_queueScheduled)
            {
                _queueScheduled = true;
                // BeginInvoke posts the drain to the message loop, so it runs after the current
                // handler has returned; it needs the window handle, which exists by the time
                // OnLoad runs.
                BeginInvoke(new MethodInvoker(ProcessCommandQueue));
            }
        }
        // --------------------------------------------------------------------------
        private void ProcessCommandQueue()
        {
            // Commands that handlers queue during this loop join the same queue and run in this
            // same pass, because _queueScheduled is still true and no new drain is posted.
            while (_commandQueue.Count > 0)
            {
                Tuple<CommandEventArgs, int> queued = _commandQueue.Dequeue();
                try
                {
                    RunCommand(queued.Item1, queued.Item2);
                }
                catch (Exception ex)
                {
                    // A failing command is reported and the loop goes on with the next one, so
                    // later commands still run and _queueScheduled is still reset.
                    MessageReporter.ReportError(ex);
                }
            }
            _queueScheduled = false;
            // The buttons are set once per drain, after every history move in it has been made.
            ButtonMovePrevious.Enabled = _history.PreviousAvailable;
            ButtonMoveNext.Enabled = _history.NextAvailable;
        }
        // --------------------------------------------------------------------------
        private void RunCommand(CommandEventArgs command, int historyMove)
        {
            switch (command.CommandType)
            {
                case CommandTypeEnum.FormLevel:
                    RunFormLevelCommand(command);
                    break;

                case CommandTypeEnum.ViewChange:
                    // A view with edits it cannot give up keeps the window on itself.
                    if (_activeView != null && _activeView.IsViewLocked())
                    {
                        // The command is dropped; when it came from Back or Forward, the history
                        // cursor stays where it was as well.
                        return;
                    }
                    // Find returns the first match in the order HtmlView, NoteView, SearchView, so
                    // that order decides which view wins when several support a name.
                    BaseViewManager view = _views.Find(v => v.SupportsCommand(command.Name));
                    view.ExecuteCommand(command);
                    ShowView(view);
                    // A command replayed by Back or Forward came out of history, so only the
                    // cursor moves; saving it would add a second copy.
                    if (historyMove == HistoryMoveBack)
                    {
                        _history.MovePrevious();
                    }
                    else if (historyMove == HistoryMoveForward)
                    {
                        _history.MoveNext();
                    }
                    else if (command.SaveInHistory)
                    {
                        _history.SaveCommand(command);
                    }
                    break;

                case CommandTypeEnum.CurrentView:
                    // The command is dropped when no view is shown yet or the shown view does not
                    // support the name.
                    if (_activeView != null && _activeView.SupportsCommand(command.Name))
                    {
                        _activeView.ExecuteCommand(command);
                    }
                    break;
            }
        }
        // --------------------------------------------------------------------------
        private void RunFormLevelCommand(CommandEventArgs command)
        {
            switch (command.Name)
            {
                case CommandNames.UpdateTitle:
                    // The title text comes as a string argument; for example, "Shopping" gives
                    // "Cloud Pad - Shopping".
                    Text = ProgramName + " - " + ((CommandEventParamArgs<string>)command).Argument;
                    break;

                case CommandNames.ClearHistory:
                    _history.Clear();
                    break;

                case CommandNames.DisplayAbout:
                    using (AboutBox aboutBox = new AboutBox())
                    {
                        aboutBox.ShowDialog(this);
                    }
                    break;
            }
        }
        // --------------------------------------------------------------------------
        private void ShowView(BaseViewManager view)
        {
            // Asking for the view already shown does nothing, so it is never hidden by its own
            // switch.
            if (view == _activeView)
            {
                return;
            }
            // Every view docks to fill the window, so the one brought to the front covers the
            // others before the old one is hidden.
            view.Visible = true;
            view.BringToFront();
            if (_activeView != null)
            {
                _activeView.Visible = false;
            }
            _activeView = view;
        }
        #endregion

        #region Event Handlers
        // --------------------------------------------------------------------------
        private void View_AddCommandToQueue(object sender, CommandEventArgs command)
        {
            QueueCommand(command, NoHistoryMove);
        }
        // --------------------------------------------------------------------------
        private void MovePrevious_Click(object sender, EventArgs e)
        {
            // GetPrevious only supplies the command to replay; the cursor moves once RunCommand
            // has run it, so a locked view leaves history unchanged.
            QueueCommand(_history.GetPrevious(), HistoryMoveBack);
        }
        // --------------------------------------------------------------------------
        private void MoveNext_Click(object sender, EventArgs e)
        {
            QueueCommand(_history.GetNext(), HistoryMoveForward);
        }
        // --------------------------------------------------------------------------
        private void ToolbarCommand_Click(object sender, EventArgs e)
        {
            // The sender is the clicked button, which is the key into the factory table.
            QueueCommand(_toolbarCommands[(ToolStripItem)sender](), NoHistoryMove);
        }
        #endregion
    }
}
