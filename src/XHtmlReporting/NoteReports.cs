using System;
using System.Collections.Generic;
using System.Text;
using Galrora.CloudPad.Commands;
using Galrora.CloudPad.NoteManagers;
using System.Web;

namespace Galrora.CloudPad.XHtmlReporting
{
    /// <summary>
    /// Report generation for Notes and related data in their
    /// underlying representations as XHtml fragments.  XHtml
    /// will be suitable for assembling into full document by
    /// controller classes.
    /// 
    /// Various users of the NoteManager classes are free to build
    /// their own representations as desired but these methods
    /// can be used as well.
    /// </summary>
    public static class NoteReports
    {
        /// <summary>
        /// Constant used for strong naming of XHtml namespace.
        /// </summary>
        public const string XHtmlNameSpace = "http://www.w3.org/1999/xhtml";

        /// <summary>
        /// Constant used for strong naming of XHtml DOCTYPE.
        /// </summary>
        public const string XHtmlDocType =
@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN"" ""http://www.w3.org/TR/html4/loose.dtd"">
";

        /// <summary>
        /// Sets how many tiers FontSizeSelector spreads tag counts over, which fixes the
        /// CloudTagItemSize suffixes at 1 through 7.
        /// </summary>
        public const int NumberOfTagSizes = 7;
        
        /// <summary>
        /// Given the title, CSS, and XHtml body-contents, return
        /// a valid XHtml page.
        /// </summary>
        /// <param name="pageTitle"></param>
        /// <param name="cssData"></param>
        /// <param name="bodyContents"></param>
        /// <returns></returns>
        public static String XHtmlPage(
          string pageTitle,
          string cssData,
          string bodyContents)
        {
            return XHtmlPage(pageTitle, cssData, bodyContents, null);
        }

        /// <summary>
        /// Given the title, CSS, and XHtml body-contents, return
        /// a valid XHtml page.  If a body class is provided, that
        /// class will be set on the body.
        /// </summary>
        /// <param name="pageTitle"></param>
        /// <param name="cssData"></param>
        /// <param name="bodyContents"></param>
        /// <param name="bodyClass"></param>
        /// <returns></returns>
        public static String XHtmlPage(
          string pageTitle,
          string cssData,
          string bodyContents,
          string bodyClass)
        {
            StringBuilder builder = new StringBuilder();
            // The doctype is written before the html element because it has to lead the document.
            builder.Append(XHtmlDocType); 
            builder.Append(@"<html xmlns=""");
            builder.Append(XHtmlNameSpace);
            builder.Append(@""">");
            builder.Append("<head>");
            builder.Append("<title>");
            builder.Append(HttpUtility.HtmlEncode(pageTitle));
            builder.Append("</title>\n");
            builder.Append(@"<style type=""text/css"">");
            // The CSS is inserted as given, not encoded, so it must not contain a closing style
            // tag.
            builder.Append(cssData);
            builder.Append("</style>");
            builder.Append("</head>");

            if (bodyClass == null)
            {
                builder.Append("<body>");
                builder.Append(bodyContents);
                builder.Append("</body>");

            }
            else
            {
                // The body class is inserted without encoding, unlike the title, so it must not
                // contain quotes.
                builder.Append(@"<body class=""");
                builder.Append(bodyClass);
                builder.Append(@""">");
                builder.Append(bodyContents);
                builder.Append("</body>");                
            }
            builder.Append("</html>");
            return builder.ToString();
        }

        public static string XHtmlTagsCloud(INoteManager noteManager)
        {
            // The dictionary maps each tag to its note count, and the counts decide each tag's
            // size tier.
            IDictionary<string, int> tagCounts = noteManager.GetTagInformation();
            List<string> sortedTags = new List<string>(tagCounts.Keys);
            // CompareTo follows current-culture ordering, so the tag order can change with the
            // machine's culture.
            sortedTags.Sort(
               delegate(string string1, string string2)
               {
                   return string1.CompareTo(string2);
               });

            // The selector is built from the same counts it is later asked about, so GetFontSize
            // never sees a value outside its range.
            FontSizeSelector selector = new FontSizeSelector(tagCounts.Values, NumberOfTagSizes);
            string separator = " ";

            string html = "<div class=\"CloudTag\">\n";
            string content = "";

            foreach (string tag in sortedTags)
            {
                // The separator goes before every tag except the first, so the list has no leading
                // or trailing space.
                if (content != String.Empty)
                {
                    content += separator;
                }
                string itemClass
                   = "CloudTagItem CloudTagItemSize" + selector.GetFontSize(tagCounts[tag]);
                // The tag is passed as both the link parameter and the display text.
                content += XHtmlCommandLink(itemClass, CommandNames.TagView, tag, tag);
            }
            html += content;
            html += "</div>\n";
            return html;
        }

        /// <summary>
        /// Return all notes in alphabetic order of note titles.
        /// </summary>
        /// <param name="noteManager"></param>
        /// <returns></returns>
        public static string XHtmlAllNotesList(INoteManager noteManager)
        {
            return XHtmlNotesList(SortSummariesByTitle(noteManager.NoteSummaries));
        }

        /// <summary>
        /// Return in priority order the notes with the specified
        /// priority, sorted alphabetically by note title within a priority.
        /// </summary>
        /// <param name="noteManager"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        public static string XHtmlPriorityNotesList(
            INoteManager noteManager,
            PriorityLevelEnum priority)
        {
            return XHtmlNotesList(
                SortSummariesByPriority(noteManager.GetPriorityNotesSummaries(priority)));
        }
        
        /// <summary>
        /// Return in alphabetical order all notes belonging to the specified
        /// tag.
        /// </summary>
        /// <param name="noteManager"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static string XHtmlTagList(
            INoteManager noteManager,
            string tag)
        {
            return XHtmlNotesList(
                SortSummariesByTitle(noteManager.GetNoteSummariesForTag(tag)));
        }

        /// <summary>
        /// Find all notes in alphabetical order of titles that match
        /// the specified search criteria.
        /// </summary>
        /// <param name="noteManager"></param>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public static string XHtmlSearchResults(
            INoteManager noteManager,
            SearchCriteria criteria)
        {
            return XHtmlNotesList(SortSummariesByTitle(noteManager.FindNotes(criteria)));
        }

        /// <summary>
        /// Sorts alphabetically by note title.
        /// </summary>
        /// <param name="noteSummaries"></param>
        /// <returns></returns>
        private static IEnumerable<INoteSummary> SortSummariesByTitle(
            IEnumerable<INoteSummary> noteSummaries)
        {
            List<INoteSummary> items = new List<INoteSummary>(noteSummaries);
            items.Sort(
                delegate(INoteSummary obj1, INoteSummary obj2)
                {
                    // A null Title makes the comparison throw. Titles compare with
                    // culture-sensitive CompareTo.
                    return obj1.Title.CompareTo(obj2.Title); 
                });
            return items;
        }

        /// <summary>
        /// Sorts from last to first (Assuming ascending numbering for the 
        /// underlying enum type).  Resorts subsequent sorts on note title.
        /// </summary>
        /// <param name="noteSummaries"></param>
        /// <returns></returns>
        private static IEnumerable<INoteSummary> SortSummariesByPriority(
            IEnumerable<INoteSummary> noteSummaries)
        {
            List<INoteSummary> items = new List<INoteSummary>(noteSummaries);
            items.Sort(
                delegate(INoteSummary obj1, INoteSummary obj2)
                {
                    // The arguments are swapped so that higher enum values sort first. Equal
                    // priorities then fall back to ascending title order.
                    int result = obj2.PriorityLevel.CompareTo(obj1.PriorityLevel); 
                    if (result == 0)
                    {
                        result = obj1.Title.CompareTo(obj2.Title);                       
                    }
                    return result;
                });
            return items;
        }

        /// <summary>
        /// Helper method for handling the list-formatting and output.
        /// </summary>
        /// <param name="noteSummaries"></param>
        /// <returns></returns>
        public static string XHtmlNotesList(IEnumerable<INoteSummary> noteSummaries)
        {            
            StringBuilder builder = new StringBuilder();
            builder.Append("<div class=\"NoteSummaryList\">");
            
            foreach (INoteSummary summary in noteSummaries)
            {
                // List rows never get the edit link, so each title opens the read-only view.
                builder.Append(XHtmlNoteHeaderBlock(summary, false));
            }

            builder.Append("</div>\n");
            return builder.ToString();
        }

        /// <summary>
        /// Report XHtml fragment for viewing a note.
        /// </summary>
        /// <param name="note"></param>
        /// <returns></returns>
        public static string XHtmlNoteView(Note note)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<div class=\"NoteView\">");
            builder.Append(XHtmlNoteHeaderBlock(note, true));
            builder.Append("<div class=\"NoteViewText\">");
            // The text is HTML-encoded before the newlines are converted, so the inserted br tags
            // stay markup and are not escaped.
            builder.Append(
                NewLineToBR(HttpUtility.HtmlEncode(note.Text)));
            builder.Append("</div>");
            builder.Append("</div>\n");
            return builder.ToString();
        }

        /// <summary>
        /// Report XHtml fragment for display of note's header information.
        /// </summary>
        /// <param name="note"></param>
        /// <param name="noteEditLink"></param>
        /// <returns></returns>
        public static string XHtmlNoteHeaderBlock(INoteSummary note, bool noteEditLink)
        {
            // This encodes to the same ", " text; it separates the tag links in the header.
            string encodedTagSeparator = HttpUtility.HtmlEncode(", ");
            StringBuilder builder = new StringBuilder(); 
            builder.Append("<div class=\"NoteHeader NoteHeaderPriority");
            // The enum name becomes a class suffix, for example NoteHeaderPriority plus the level
            // name, so renaming enum members changes which CSS rules apply.
            builder.Append(note.PriorityLevel.ToString());
            builder.Append("\">");

            builder.Append("<div class=\"NoteHeaderTitle\">");
            // Only the single-note view passes true, which turns the title into an edit link.
            builder.Append(
                XHtmlCommandLink(
                    noteEditLink ? CommandNames.NoteEdit : CommandNames.NoteView,
                    note.Id.ToString(), note.Title));
            builder.Append("</div>");

            builder.Append("<div class=\"NoteHeaderTags\">");
            string tagsContents = "";
            foreach (string tag in note.Tags)
            {
                if (tagsContents != String.Empty)
                {
                    tagsContents += encodedTagSeparator;
                }
                tagsContents += XHtmlCommandLink(CommandNames.TagView, tag, tag);
            }
            builder.Append(tagsContents);
            builder.Append("</div>");

            builder.Append("<div class=\"NoteHeaderPriority\">");
            // A priority of None leaves the priority div empty but still outputs it, so the layout
            // stays the same.
            if (note.PriorityLevel != PriorityLevelEnum.None)
            {
                builder.Append(
                    HttpUtility.HtmlEncode(note.PriorityLevel.ToString()));
            }
            builder.Append("</div>");

            builder.Append("</div>\n");
            return builder.ToString();
        }
        
        /// <summary>
        /// Generate anchor wrapping an invocation of the specified command
        /// with the specified parameter.  Display text of the anchor will
        /// be the title.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="argument"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string XHtmlCommandLink(string command, string argument, string title)
        {
            return XHtmlCommandLink(null, command, argument, title);
        }


        /// <summary>
        /// Generate anchor wrapping an invocation of the specified command
        /// with the specified parameter.  Display text of the anchor will
        /// be the title.  If a link class is provided, that class will
        /// be set on the anchor.
        /// </summary>
        /// <param name="linkClass"></param>
        /// <param name="command"></param>
        /// <param name="argument"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string XHtmlCommandLink(string linkClass, string command, string argument, string title)
        {
            // Command and argument are URL-encoded and the title is HTML-encoded, because they land
            // in the href and in the element text respectively.
            string encodedCommand = HttpUtility.UrlEncode(command);
            string encodedArgument = HttpUtility.UrlEncode(argument);
            string encodedTitle = HttpUtility.HtmlEncode(title);

            if (linkClass == null)
            {
                // The href is a bare command=argument with no page or question mark, so whoever
                // handles the link has to split it on the first equals sign.
                return String.Format(
                    @"<a href=""{0}={1}"">{2}</a>",
                    encodedCommand, encodedArgument, encodedTitle);
            }
            else
            {
                // linkClass is inserted without encoding, so callers pass fixed class names only.
                return String.Format(
                    @"<a class=""{0}"" href=""{1}={2}"">{3}</a>",
                    linkClass, encodedCommand, encodedArgument, encodedTitle);
            }
        }

        /// <summary>
        /// Replace any newline strings in toConvert with
        /// a break tag; replace all \r\n first so \r chars
        /// don't remain to capture \n substrings first.
        /// </summary>
        /// <param name="toConvert"></param>
        /// <returns></returns>
        public static string NewLineToBR(string toConvert)
        {
            string brTag = "<br/>";
            // If \r\n were not replaced first, a CRLF pair would produce two br tags instead of
            // one.
            toConvert = toConvert.Replace("\r\n", brTag);
            toConvert = toConvert.Replace("\n", brTag);
            // A lone \r, as in old Mac line endings, also becomes a break.
            toConvert = toConvert.Replace("\r", brTag);
            return toConvert;
        }
    }
}
