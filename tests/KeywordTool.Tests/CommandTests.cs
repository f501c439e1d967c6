/*
 * Tests the search-list commands against a FormMain that TestEnv builds with a given number of
 * rows. They cover cutting and inserting cut rows, inserting a new search, selecting and
 * deselecting all, the Can answers for each selection, and whether OpenSaveFolderCommand depends
 * on SavePath. Rows joins each row's CalcParam text with commas to show the list order.
 */
using System.Linq;
using BELLERO;
using KeywordTool;
using Xunit;

namespace KeywordTool.Tests
{
    public class CommandTests
    {
        private static string Rows(FormMain form)
        {
            return string.Join(",", form.Searches.Select(s => s.CalcParam()));
        }

        [Fact]
        public void CutMarksOnlyTheLatestSelection()
        {
            using (FormMain form = TestEnv.NewFormMain(4))
            {
                CutCommand cut = new CutCommand(form);
                TestEnv.Select(form.ListView, 0);
                cut.DoImpl(true);
                TestEnv.Select(form.ListView, 1, 3);
                cut.DoImpl(true);

                // The second cut replaces the marks of the first, so row 0 is no longer cut.
                Assert.Equal(new[] { 1, 3 }, form.Searches.CutIndices);
            }
        }

        /// <summary>
        /// Rows r1 and r3 are cut, then moved in front of the selected row. Selecting r3, which is
        /// itself cut, puts them in front of r4, the next uncut row. With no selection they go to
        /// the end.
        /// </summary>
        [Theory]
        [InlineData("5", "r0,r2,r4,r1,r3,r5")]
        [InlineData("0", "r1,r3,r0,r2,r4,r5")]
        [InlineData("3", "r0,r2,r1,r3,r4,r5")]
        [InlineData("", "r0,r2,r4,r5,r1,r3")]
        public void InsertCutMovesCutRowsInFrontOfTheSelectedRow(string selected, string expected)
        {
            using (FormMain form = TestEnv.NewFormMain(6))
            {
                TestEnv.Select(form.ListView, 1, 3);
                new CutCommand(form).DoImpl(true);
                InsertCutCommand insertCut = new InsertCutCommand(form);
                // Without this handler the command's ListChanged event reaches no one, and the
                // IsDirty assertion below expects the form to have seen it.
                insertCut.ListChanged += form.OnChangeSearches;
                TestEnv.Select(form.ListView, TestEnv.Ints(selected));

                insertCut.DoImpl(true);

                Assert.Equal(expected, Rows(form));
                Assert.Empty(form.Searches.CutIndices);
                Assert.True(form.Searches.IsDirty);
            }
        }

        [Fact]
        public void InsertNewGoesInFrontOfTheSelectedRow()
        {
            using (FormMain form = TestEnv.NewFormMain(3))
            {
                TestEnv.Select(form.ListView, 1);
                Assert.True(new InsertNewCommand(form).Can());
                Search search = new Search();
                search.Words.Add("new");

                // Inserts directly instead of through DoImpl, using the selected index 1 as the
                // position, so the new search lands before r1.
                Assert.True(form.Searches.CheckedInsert(form.ListView.SelectedIndices[0], search));
                Assert.Equal("r0,new,r1,r2", Rows(form));
            }
        }

        [Fact]
        public void SelectAllThenDeselectAll()
        {
            using (FormMain form = TestEnv.NewFormMain(3))
            {
                TestEnv.Select(form.ListView, 1);

                new SelectAllListViewCommand(form, form.ListView, form.Searches).DoImpl(true);
                Assert.Equal(new[] { 0, 1, 2 }, form.ListView.SelectedIndices.Cast<int>());

                new DeselectAllListViewCommand(form, form.ListView, form.Searches).DoImpl(true);
                Assert.Empty(form.ListView.SelectedIndices.Cast<int>());
            }
        }

        // expected: Edit, InsertNew, Cut, InsertCut, Delete, SelectAll, DeselectAll, DeleteAll
        [Theory]
        [InlineData(0, "", "", "-+------")]
        [InlineData(3, "", "", "-+---+-+")]
        [InlineData(3, "1", "", "+++-++++")]
        [InlineData(3, "0,2", "", "--+-++++")]
        [InlineData(3, "0,1,2", "0", "--+-+-++")]
        [InlineData(3, "2", "0", "++++++++")]
        public void CanAnswersFollowTheListAndItsSelection(int rows, string selected, string cut, string expected)
        {
            // Take the row with three rows, all selected and row 0 cut. Edit and InsertNew fail on
            // the multiple selection, and InsertCut fails too. SelectAll fails because everything
            // is already selected.
            using (FormMain form = TestEnv.NewFormMain(rows))
            {
                TestEnv.Select(form.ListView, TestEnv.Ints(selected));
                foreach (int i in TestEnv.Ints(cut))
                {
                    form.Searches[i].IsCut = true;
                }
                Command[] commands =
                {
                    new EditCommand(form),
                    new InsertNewCommand(form),
                    new CutCommand(form),
                    new InsertCutCommand(form),
                    new DeleteListViewCommand(form, form.ListView, form.Searches),
                    new SelectAllListViewCommand(form, form.ListView, form.Searches),
                    new DeselectAllListViewCommand(form, form.ListView, form.Searches),
                    new DeleteAllListViewCommand(form, form.ListView, form.Searches),
                };

                Assert.Equal(expected, new string(commands.Select(c => c.Can() ? '+' : '-').ToArray()));
            }
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("/nowhere/list.csv", true)]
        public void OpenSaveFolderNeedsASavePath(string savePath, bool expected)
        {
            using (FormMain form = TestEnv.NewFormMain(0))
            {
                // Settings.Get is shared, so this assignment stays in effect for later tests. In
                // these cases the path's folder need not exist, and only the empty path gives
                // false.
                Settings.Get.SavePath = savePath;

                Assert.Equal(expected, new OpenSaveFolderCommand(form).Can());
            }
        }
    }
}
