/*
 * Checks the XHTML pages built from the seeded notes. The tag cloud lists tags alphabetically with
 * size classes. The all-notes list is in title order. The priority list groups notes highest
 * first. The note view encodes text and links.
 */
using Galrora.CloudPad.NoteManagers;
using Galrora.CloudPad.XHtmlReporting;
using Xunit;

namespace Galrora.CloudPad.Tests
{
    public class NoteReportsTests
    {
        private static void AssertInOrder(string html, params string[] parts)
        {
            // Each part must appear after the previous one. A missing part gives -1, which fails
            // this check because -1 is not greater than -1.
            int last = -1;
            foreach (string part in parts)
            {
                int position = html.IndexOf(part);
                Assert.True(position > last, part + " out of order in " + html);
                last = position;
            }
        }

        [Fact]
        public void PagesShowTagTiersAndNotesInTitleAndPriorityOrder()
        {
            NoteManagerFileBased manager = TestNotes.CreateManager();
            string cloud = NoteReports.XHtmlTagsCloud(manager);
            // food, used twice, gets size class 4, while tags used once get class 1, all in
            // alphabetical order.
            AssertInOrder(cloud,
                "<a class=\"CloudTagItem CloudTagItemSize4\" href=\"TagView=food\">food</a>",
                "<a class=\"CloudTagItem CloudTagItemSize1\" href=\"TagView=shop\">shop</a>",
                "<a class=\"CloudTagItem CloudTagItemSize1\" href=\"TagView=work\">work</a>");

            AssertInOrder(NoteReports.XHtmlAllNotesList(manager), ">Milk run<", ">Other<", ">Recipe<");
            string priority = NoteReports.XHtmlPriorityNotesList(manager, PriorityLevelEnum.Low);
            // The Critical group comes before the Low group, and the None note is left out.
            AssertInOrder(priority, "NoteHeaderPriorityCritical", ">Recipe<", "NoteHeaderPriorityLow", ">Milk run<");
            Assert.DoesNotContain("Other", priority);
            Assert.Contains("href=\"NoteView=1\"", priority);
        }

        [Fact]
        public void NoteViewEncodesTheTextAndBreaksItsLines()
        {
            NoteManagerFileBased manager = TestNotes.CreateManager();
            // The text holds markup characters and the line endings \r\n, \n and a lone trailing
            // \r.
            int id = TestNotes.Save(manager, "A & B", "x<y>\r\nz & w\nend\r", PriorityLevelEnum.None, "two words");
            string page = NoteReports.XHtmlPage("Note View", "p{}", NoteReports.XHtmlNoteView(manager.GetNote(id)));

            // Each of the three line endings becomes <br/>, and &, < and > are encoded.
            Assert.Contains("<div class=\"NoteViewText\">x&lt;y&gt;<br/>z &amp; w<br/>end<br/></div>", page);
            Assert.Contains("<a href=\"NoteEdit=" + id + "\">A &amp; B</a>", page);
            // The space is encoded as + in the link, while the visible text stays unencoded.
            Assert.Contains("<a href=\"TagView=two+words\">two words</a>", page);
        }
    }
}
