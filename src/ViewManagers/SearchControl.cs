/*
 * Collects a search text, a search mode and a comma-separated tag list, builds a SearchCriteria
 * from them, validates it and queues a search-results command. Any failure along the way is shown
 * to the user instead of being thrown. The constructor fills the mode selector with the enum names
 * and registers the handler that retitles the form when the search-mode command arrives.
 */
using System;
using Galrora.CloudPad.Commands;
using Galrora.CloudPad.NoteManagers;
using Galrora.CloudPad.Utilities;

namespace Galrora.CloudPad.ViewManagers
{
    /// <summary>
    /// The page for searching within the notes; Search hands the criteria to the search results
    /// view.
    /// </summary>
    public partial class SearchControl : BaseViewManager
    {
        /// <summary>
        /// Preselected in the mode selector, and also passed to the conversion of the selected name
        /// back into an enum value.
        /// </summary>
        public const SearchModeEnum DefaultSearchMode = SearchModeEnum.InTitleOrBody;

        #region Constructors
        public SearchControl()
        {
            InitializeComponent();
            // The selector holds plain strings, so the default is selected by its name and the
            // choice is parsed back in SearchButton_Click.
            SearchModeSelector.Items.AddRange(Enum.GetNames(typeof(SearchModeEnum)));
            SearchModeSelector.SelectedItem = DefaultSearchMode.ToString();
            AddSupportedCommand(CommandNames.SearchMode, DisplaySearchMode);
        }
        #endregion

        #region Command Handlers
        private void DisplaySearchMode(CommandEventArgs command)
        {
            UpdateFormTitle("Search Notes");
        }
        #endregion

        #region Event Handlers
        private void SearchButton_Click(object sender, EventArgs e)
        {
            try
            {
                SearchCriteria criteria = new SearchCriteria();
                // Trimmed here, as SearchCriteria describes its search text.
                criteria.SearchText = SearchTextEdit.Text.Trim();
                // The selector stores enum names, so the chosen string is converted back here with
                // DefaultSearchMode as the second argument.
                criteria.SearchMode = StringUtilities.ToEnumValue(
                                        (string)SearchModeSelector.SelectedItem, DefaultSearchMode);
                criteria.Tags = StringUtilities.SplitCommaSeparatedList(TagsEdit.Text).ToArray();
                // Validation runs before queuing, so criteria it rejects never reach the results
                // view.
                SearchCriteria.Validate(criteria);
                RaiseEventAddCommandToQueue(this, CommandBuilder.SearchResults(criteria));
            }
            catch (Exception ex)
            {
                // Every exception from building, validating or queuing ends here, and nothing is
                // queued in that case.
                MessageReporter.ReportError(ex);
            }
        }
        #endregion
    }
}
