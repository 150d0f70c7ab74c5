/*
 * Drives the real main window and pumps WinForms messages between steps. Each test points
 * XDG_CONFIG_HOME at a new temporary folder and opens its own manager on the CloudPad folder
 * inside it, which is where the form's saved notes are read back. The tests check view switching,
 * window titles, the history buttons, saving, interception of page links, and the criteria the
 * search page queues. Tests run one at a time, since the environment variable is shared by the
 * whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galrora.CloudPad.Commands;
using Galrora.CloudPad.NoteManagers;
using Galrora.CloudPad.Utilities;
using Galrora.CloudPad.ViewManagers;
using Galrora.CloudPad.XHtmlReporting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galrora.CloudPad.Tests
{
    /// <summary>
    /// Runs the main window under the display, with its notes in a new temporary folder.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a class instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string _configFolder = IOUtilities.CreateTempDirectory();
        private MainForm _form;

        public MainFormTests()
        {
            // Set before Start creates the form.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configFolder);
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private NoteManagerFileBased OpenNotes()
        {
            NoteManagerFileBased notes = new NoteManagerFileBased(Path.Combine(_configFolder, "CloudPad"));
            // Storage is initialized before notes are read or saved, as the tests do with every
            // manager they open.
            notes.InitializeStorage();
            return notes;
        }

        private void Start()
        {
            _form = new MainForm();
            _form.Show();
            // Pumping after Show lets the first view appear before the test inspects it.
            Pump();
        }

        private static void Pump()
        {
            // DoEvents handles only the messages already waiting, so several passes give commands
            // raised during one pass a chance to run.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches all nested controls, and Single throws if the name is missing or found
            // twice.
            return (T)_form.Controls.Find(name, true).Single();
        }

        private ToolStripItem Button(string name)
        {
            // Toolbar buttons are ToolStripItems rather than Controls, so they are found through
            // the ToolStrip's Items.
            return Find<ToolStrip>("ToolStrip").Items[name];
        }

        private void Click(string name)
        {
            Button(name).PerformClick();
            Pump();
        }

        [Fact]
        public void ViewChangesShowTheirViewAndMoveThroughTheHistory()
        {
            Start();
            Control html = Find<Control>("HtmlView"), note = Find<Control>("NoteView");
            Assert.True(html.Visible);
            // The window opens on the tag cloud, shown in the HTML view.
            Assert.Equal("Cloud Pad - Tag Cloud", _form.Text);

            Click("ButtonAddNote");
            Assert.True(note.Visible && !html.Visible);
            Assert.Equal("Cloud Pad - Create New Note", _form.Text);
            // The history now has two entries, so going back is possible.
            Assert.True(Button("ButtonMovePrevious").Enabled);

            Click("ButtonMovePrevious");
            Assert.True(html.Visible && !note.Visible);
            // At the first entry, back is disabled and forward is enabled.
            Assert.False(Button("ButtonMovePrevious").Enabled);
            Assert.True(Button("ButtonMoveNext").Enabled);

            Click("ButtonMoveNext");
            Assert.True(note.Visible);
            Assert.False(Button("ButtonMoveNext").Enabled);

            Find<TextBox>("TitleEdit").Text = "Saved";
            note.Controls["TagsEdit"].Text = "a, b";
            Find<Button>("ButtonSave").PerformClick();
            Pump();
            Assert.Equal("Cloud Pad - Saved", _form.Text);
            Assert.True(note.Visible);
            // After the save the title shows the note's title, and the test expects both history
            // buttons to be disabled.
            Assert.False(Button("ButtonMovePrevious").Enabled || Button("ButtonMoveNext").Enabled);

            // The first note in an empty store gets id 1, and "a, b" is stored as two tags.
            Assert.Equal(new[] { "a", "b" }, OpenNotes().GetNote(1).Tags.ToArray());
        }

        [Fact]
        public void ALinkInAPageQueuesItsCommandInsteadOfNavigating()
        {
            TestNotes.Save(OpenNotes(), "Trip", "", PriorityLevelEnum.None, "two words");
            Start();
            // The tag is percent-encoded in the URI, while the expected title shows it decoded.
            WebBrowserNavigatingEventArgs link = new WebBrowserNavigatingEventArgs(new Uri("about:TagView=two%20words"), "");
            // The handler is private, so it is invoked through reflection with a null sender.
            typeof(HTMLDisplayControl).GetMethod("WebBrowser_Navigating", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<HTMLDisplayControl>("HtmlView"), new object[] { null, link });
            Pump();
            // Cancel set to true means the browser does not navigate, and the link's command runs
            // instead.
            Assert.True(link.Cancel);
            Assert.Equal("Cloud Pad - two words Tag", _form.Text);
        }

        [Fact]
        public void SearchQueuesTheResultsOfTheCriteriaTyped()
        {
            NoteManagerFileBased notes = OpenNotes();
            TestNotes.Save(notes, "Milk run", "", PriorityLevelEnum.None, "shop");
            TestNotes.Save(notes, "Milk shake", "", PriorityLevelEnum.None, "food");
            TestNotes.Save(notes, "Recipe", "add milk", PriorityLevelEnum.None, "food");
            Start();
            Click("ButtonSearchNotes");
            SearchControl search = Find<SearchControl>("SearchView");
            Assert.True(search.Visible);
            Assert.Equal("Cloud Pad - Search Notes", _form.Text);

            SearchCriteria criteria = null;
            // Captures the criteria carried by the command the search page queues.
            search.AddCommandToQueue += (sender, command) =>
                criteria = ((CommandEventParamArgs<SearchCriteria>)command).Argument;
            // Surrounding spaces are trimmed, so the title shows "milk".
            Find<TextBox>("SearchTextEdit").Text = " milk ";
            Find<ComboBox>("SearchModeSelector").SelectedItem = "InTitle";
            search.Controls["TagsEdit"].Text = "food, ";
            Find<Button>("ButtonSearch").PerformClick();
            Pump();
            Assert.True(Find<Control>("HtmlView").Visible);
            Assert.Equal("Cloud Pad - milk", _form.Text);
            // In InTitle mode with tag food, only "Milk shake" matches. "Milk run" lacks the food
            // tag, and "Recipe" has milk only in its body.
            string page = NoteReports.XHtmlSearchResults(notes, criteria);
            Assert.Contains(">Milk shake<", page);
            Assert.DoesNotContain("Milk run", page);
            Assert.DoesNotContain("Recipe", page);
        }
    }
}
