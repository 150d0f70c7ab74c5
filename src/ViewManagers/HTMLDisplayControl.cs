/*
 * Shows the program's views as generated XHTML in an embedded WebBrowser and turns clicks on links
 * in those pages back into commands. The constructor registers one handler per supported command
 * name with the base view manager. Each view handler builds a page from NoteReports using the
 * current NoteManager and the stylesheet text, assigns it to the browser and updates the window
 * title. Link navigation is parsed into a command name and argument, the browser is stopped, and
 * the command built by CommandBuilder.Named is queued through the base class.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Galrora.CloudPad.Commands;
using System.IO;
using Galrora.CloudPad.XHtmlReporting;
using System.Web;
using Galrora.CloudPad.NoteManagers;
using BuiltIn = Galrora.CloudPad.Commands.CommandNames;

namespace Galrora.CloudPad.ViewManagers
{
    public class HTMLDisplayControl : BaseViewManager
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser WebBrowser;
        #region Object Lifecycle and Focus
        // --------------------------------------------------------------------------
        public HTMLDisplayControl()
            : base()
        {
            InitializeComponent();

            // Only these command names are handled here; NoteCreate, NoteEdit, SearchMode and the
            // form-level commands are not registered on this control.
            this.AddSupportedCommand(BuiltIn.CloudTagView, DisplayCloudTagView);
            this.AddSupportedCommand(BuiltIn.AllNotesView, DisplayAllNotesView);
            this.AddSupportedCommand(BuiltIn.TagView, DisplayTagView);
            this.AddSupportedCommand(BuiltIn.NoteView, DisplayNoteView);
            this.AddSupportedCommand(BuiltIn.SearchResults, DisplaySearchResults);
            this.AddSupportedCommand(BuiltIn.PriorityNotesView, DisplayPriorityNotesView);
            this.AddSupportedCommand(BuiltIn.PrintCurrentView, ProcessPrintRequest);
            // The stylesheet is read once here; a later change is picked up only when LoadCssData
            // is called again.
            this.LoadCssData();
        }
        // --------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        // --------------------------------------------------------------------------
        public string CssFilename
        {
            // Default.css in the folder the application started from.
            get { return Path.Combine(System.Windows.Forms.Application.StartupPath, "Default.css"); }
        }
        // --------------------------------------------------------------------------
        public string CssData { get; private set; }
        // --------------------------------------------------------------------------
        public void BlankPage()
        {
            this.WebBrowser.DocumentText = "";
        }
        // --------------------------------------------------------------------------
        public void LoadCssData()
        {
            // If the file is absent, CssData keeps its previous value, null at first, and pages
            // are built with that value.
            if (File.Exists(CssFilename))
            {
                this.CssData = Utilities.IOUtilities.ReadTextFile(CssFilename);
            }
        }
        #region Utility Methods
        // --------------------------------------------------------------------------
        private  void DisplayCloudTagView(CommandEventArgs command)
        {
            // Wraps the tag-cloud fragment in a full page; the same caption is used for the page
            // and the window title.
            string htmlData = NoteReports.XHtmlPage("Tag Cloud", CssData, 
                              NoteReports.XHtmlTagsCloud(NoteManager), "BodySettings");
            this.WebBrowser.DocumentText = htmlData;
            UpdateFormTitle("Tag Cloud");
        }
        // --------------------------------------------------------------------------
        private void DisplayAllNotesView(CommandEventArgs command)
        {
            string htmlData = NoteReports.XHtmlPage("All Notes", CssData, 
                              NoteReports.XHtmlAllNotesList(NoteManager), "BodySettings");
            this.WebBrowser.DocumentText = htmlData;
            UpdateFormTitle("All Notes");
        }
        // --------------------------------------------------------------------------
        private void DisplayTagView(CommandEventArgs command)
        {
            // Expects the CommandEventParamArgs<string> that CommandBuilder.TagView produces. The
            // argument is both the tag to list and the start of the window title, so "work" gives
            // "work Tag".
            CommandEventParamArgs<string> StringCommand 
                                = command as CommandEventParamArgs<string>;
            string htmlData = NoteReports.XHtmlPage("Tag View", CssData,  
                               NoteReports.XHtmlTagList(NoteManager, StringCommand.Argument),
                               "BodySettings");
            this.WebBrowser.DocumentText = htmlData;
            UpdateFormTitle(StringCommand.Argument + " Tag");
        }
        // --------------------------------------------------------------------------
        private void DisplayNoteView(CommandEventArgs command)
        {
            CommandEventParamArgs<int> IntegerCommand 
                                = command as CommandEventParamArgs<int>;
            // GetNote throws KeyNotFoundException for an id that is not stored, which leaves this
            // handler before the browser content changes.
            Note note = NoteManager.GetNote(IntegerCommand.Argument);
            string htmlData = NoteReports.XHtmlPage("Note View", CssData,
                                    NoteReports.XHtmlNoteView(note), "BodySettings");
            this.WebBrowser.DocumentText = htmlData;
            UpdateFormTitle(note.Title);
        }
        // --------------------------------------------------------------------------
        private void DisplaySearchResults(CommandEventArgs command)
        {
            CommandEventParamArgs<SearchCriteria> SearchCommand
                                = command as CommandEventParamArgs<SearchCriteria>;
            string htmlData = NoteReports.XHtmlPage("Search Results", CssData,
                                    NoteReports.XHtmlSearchResults(NoteManager, 
                                         SearchCommand.Argument), "BodySettings");
            // Display results
            this.WebBrowser.DocumentText = htmlData;
            // Update title bar with search information
            string titleText = "";
            // The window title is the trimmed search text; with no valid text, or text that trims
            // to nothing, it falls back to "Search Results".
            if (SearchCommand.Argument.HasValidSearchText)
            {
                titleText = SearchCommand.Argument.SearchText.Trim();
            }
            if (titleText.Length == 0)
            {
                titleText = "Search Results";
            }
            UpdateFormTitle(titleText);
        }
        // --------------------------------------------------------------------------
        private void DisplayPriorityNotesView(CommandEventArgs command)
        {
            // The argument is the priority level passed to the report builder.
            CommandEventParamArgs<PriorityLevelEnum> PriorityCommand
                                = command as CommandEventParamArgs<PriorityLevelEnum>;
            string htmlData = NoteReports.XHtmlPage("Priority Notes", CssData,
                                  NoteReports.XHtmlPriorityNotesList(NoteManager,
                                          PriorityCommand.Argument), "BodySettings");
            this.WebBrowser.DocumentText = htmlData;
            UpdateFormTitle("Priority Notes");
        }
        // --------------------------------------------------------------------------
        private void ProcessPrintRequest(CommandEventArgs command)
        {
            // Opens the browser's print dialog for the page currently shown.
            this.WebBrowser.ShowPrintDialog();
        }
        // --------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void WebBrowser_Navigating(object sender, 
                                           WebBrowserNavigatingEventArgs e)
        {

            try
            {
                string uriPath = e.Url.AbsolutePath;
                // Setting DocumentText loads about:blank, whose path is "blank", and that
                // navigation must be allowed through so the assigned page can load.
                if (uriPath == "blank")
                {
                    return;
                }
                string command = "";
                string argument = "";
                // Splits at the first '='. Path "X=a%20b" gives command X and argument "a b" after
                // URL decoding, any further '=' stays in the argument, and a path with no '=' is a
                // command with an empty argument.
                int separatorPosition = uriPath.IndexOf("=", 0);
                if (separatorPosition >= 0)
                {
                    command  = HttpUtility.UrlDecode(
                                             uriPath.Substring(0, separatorPosition));
                    argument = HttpUtility.UrlDecode(
                                             uriPath.Substring(separatorPosition+1));
                }
                else
                {
                    command  = HttpUtility.UrlDecode(uriPath);                                
                }
                // The browser does not follow the link; the command is queued instead, so the page
                // change happens through the normal command flow and history.
                e.Cancel = true;
                // Named runs after Cancel is set, so a link with an unknown name or a non-numeric
                // id is still blocked, and its exception is reported below.
                this.RaiseEventAddCommandToQueue(this, 
                                                 CommandBuilder.Named(command, argument));
            }
            catch (Exception ex)
            {
                // Errors are shown to the user through MessageReporter instead of propagating out
                // of the browser event.
                MessageReporter.ReportError(ex);
            }
        }
        #endregion
        #region Component Designer generated code
        // --------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.WebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // WebBrowser
            // 
            this.WebBrowser.AllowWebBrowserDrop = false;
            this.WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.WebBrowser.Location = new System.Drawing.Point(0, 0);
            this.WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser.Name = "WebBrowser";
            this.WebBrowser.ScriptErrorsSuppressed = true;
            this.WebBrowser.Size = new System.Drawing.Size(160, 148);
            this.WebBrowser.TabIndex = 1;
            this.WebBrowser.WebBrowserShortcutsEnabled = false;
            this.WebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser_Navigating);
            // 
            // HTMLDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WebBrowser);
            this.Name = "HTMLDisplayControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
