/*
 * Tests the file-based note manager against a fresh store seeded with three notes. They check id
 * assignment, editing and deletion, and reloading by a new manager from the files on disk. They
 * also check searching by mode and tags, tag counts and the priority filter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galrora.CloudPad.NoteManagers;
using Galrora.CloudPad.TransferObjects;
using Xunit;

namespace Galrora.CloudPad.Tests
{
    public class NoteManagerTests
    {
        /// <summary>
        /// Titles are sorted, so the assertions do not depend on the order of the summaries.
        /// </summary>
        private static string[] Titles(IEnumerable<INoteSummary> summaries)
        {
            return summaries.Select(s => s.Title).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void NotesAreSavedChangedDeletedAndFoundAgainByANewManager()
        {
            NoteManagerFileBased manager = TestNotes.CreateManager();
            int id = TestNotes.Save(manager, "Draft", "text", PriorityLevelEnum.High, "x", "x");
            // The three seeded notes take ids 1 to 3, so this note gets 4, and its repeated "x" is
            // stored once.
            Assert.Equal(4, id);
            Assert.Equal(new[] { "x" }, manager.GetNote(id).Tags.ToArray());

            Note changed = manager.GetNote(id);
            changed.Title = "Final";
            changed.Tags.Clear();
            changed.Tags.Add("y");
            manager.SaveNote(changed);
            manager.DeleteNote(3);
            // Each note is a Note_Id_N.note file inside the Notes_0 folder.
            string folder = Path.Combine(manager.NotesRootPath, "Notes_0");
            // The test expects a file that does not hold a valid note to be skipped on reload.
            File.WriteAllText(Path.Combine(folder, "Note_Id_7.note"), "not a note");
            // Written directly with id 40 and no tags.
            TransferObjectPersist.SaveTransferObject(Path.Combine(folder, "Note_Id_40.note"),
                                                     new TransferNote { Id = 40, Title = "Kept" });

            NoteManagerFileBased reopened = new NoteManagerFileBased(manager.RootPath);
            reopened.InitializeStorage();
            // Id 3 was deleted, 7 was unreadable, and 40 was loaded from its file.
            Assert.Equal(new[] { 1, 2, 4, 40 }, reopened.NoteIds.OrderBy(i => i).ToArray());
            Note found = reopened.GetNote(id);
            Assert.Equal("Final", found.Title);
            Assert.Equal(PriorityLevelEnum.High, found.PriorityLevel);
            Assert.Equal(new[] { "y" }, found.Tags.ToArray());
            // "x" disappears once no note carries it.
            Assert.False(reopened.GetTagInformation().ContainsKey("x"));
            Assert.Empty(reopened.GetNote(40).Tags);
            // The next id is one above the highest loaded: 40 gives 41.
            Assert.Equal(41, TestNotes.Save(reopened, "Next", "", PriorityLevelEnum.None, "z"));
            // A deleted id is not found.
            Assert.Throws<KeyNotFoundException>(() => reopened.GetNote(3));
        }

        [Fact]
        public void FindNotesLooksWhereTheModeSaysAndRequiresAllTags()
        {
            NoteManagerFileBased manager = TestNotes.CreateManager();
            Func<SearchModeEnum, string, string[], string[]> find = (mode, text, tags) =>
                Titles(manager.FindNotes(new SearchCriteria { SearchMode = mode, SearchText = text, Tags = tags }));

            // Text matching ignores case, and InTitle ignores the body "add MILK" of Recipe.
            Assert.Equal(new[] { "Milk run" }, find(SearchModeEnum.InTitle, "MILK", null));
            // InBody finds only Recipe, since the body of "Milk run" is "eggs".
            Assert.Equal(new[] { "Recipe" }, find(SearchModeEnum.InBody, "milk", null));
            Assert.Equal(new[] { "Milk run", "Recipe" }, find(SearchModeEnum.InTitleOrBody, "milk", null));
            // TagsOnly ignores the text and returns both notes tagged food.
            Assert.Equal(new[] { "Milk run", "Recipe" }, find(SearchModeEnum.TagsOnly, "nowhere", new[] { "food" }));
            // Every listed tag is required, and only "Milk run" carries both food and shop.
            Assert.Equal(new[] { "Milk run" }, find(SearchModeEnum.InTitleOrBody, "milk", new[] { "food", "shop" }));
            // Tag matching is case-sensitive, so "Food" finds nothing.
            Assert.Empty(find(SearchModeEnum.TagsOnly, null, new[] { "Food" }));

            // Empty text with an empty entry among the tags is rejected with the no-criteria
            // message.
            ArgumentException error = Assert.Throws<ArgumentException>(
                () => manager.FindNotes(new SearchCriteria { SearchText = "", Tags = new[] { "food", "" } }));
            Assert.Equal(SearchCriteria.ErrorMsg_NoSearchCriteria, error.Message);
        }

        [Fact]
        public void TagCountsAndThePriorityFilter()
        {
            NoteManagerFileBased manager = TestNotes.CreateManager();
            IDictionary<string, int> tags = manager.GetTagInformation();
            // food is on two notes, while shop and work are on one each.
            Assert.Equal(3, tags.Count);
            Assert.Equal(2, tags["food"]);
            Assert.Equal(1, tags["shop"]);
            Assert.Equal(new[] { "Milk run", "Recipe" }, Titles(manager.GetNoteSummariesForTag("food")));
            // The filter returns the given level and higher: Low gives Low and Critical, and High
            // gives only Critical.
            Assert.Equal(new[] { "Milk run", "Recipe" }, Titles(manager.GetPriorityNotesSummaries(PriorityLevelEnum.Low)));
            Assert.Equal(new[] { "Recipe" }, Titles(manager.GetPriorityNotesSummaries(PriorityLevelEnum.High)));
        }
    }
}
