/*
 * Tests the favourites list: saving and reloading favorites.xml, cutting and inserting cut
 * favourites, and the Can answers of the favourite and list view commands. The window tests clear
 * and refill the shared Favorites.Get through NewFormFavorite, while the save test uses its own
 * instances.
 */
using System.Linq;
using BELLERO;
using BELLERO.Net;
using Xunit;

namespace KeywordTool.Tests
{
    public class FavoritesTests
    {
        /// <summary>
        /// A favourites window over Favorites.Get holding one favourite per name.
        /// </summary>
        private static FormFavorite NewFormFavorite(string names)
        {
            TestEnv.NewDataPath();
            Favorites.Get.Items.Clear();
            // Empty names are dropped, so "" gives an empty list instead of one favourite with no
            // name.
            foreach (string name in names.Split(',').Where(n => n.Length > 0))
            {
                Favorites.Get.Items.Add(new Favorite(name, "http://" + name + "/"));
            }
            FormFavorite form = new FormFavorite();
            // The list view is sized by VirtualListSize, so this must match the item count before
            // any rows are selected.
            form.ListView.VirtualListSize = Favorites.Get.Items.Count;
            return form;
        }

        private static string Names()
        {
            return string.Join(",", Favorites.Get.Items.Select(f => f.Name));
        }

        [Fact]
        public void SavedFavoritesComeBackOnTheNextLoad()
        {
            TestEnv.NewDataPath();
            Favorites saved = new Favorites();
            saved.Items.Add(new Favorite("検索", "http://www.google.co.jp/"));
            saved.Items.Add(new Favorite("b", "http://b/?q=1&r=2"));
            // IsCut is XmlIgnore, so this mark is not saved and the loaded favourite comes back
            // uncut.
            saved.Items[1].IsCut = true;
            saved.SaveSettings(null);

            Favorites loaded = new Favorites();
            loaded.Items.Add(new Favorite("old", "http://old/"));
            // Loading replaces the "old" favourite instead of adding to it. The Japanese name and
            // the & in the URL come back unchanged.
            loaded.LoadSettings(null);

            Assert.Equal(new[] { "検索|http://www.google.co.jp/|False", "b|http://b/?q=1&r=2|False" },
                loaded.Items.Select(f => f.Name + "|" + f.Value + "|" + f.IsCut));
        }

        [Fact]
        public void CutThenInsertCutMovesTheCutFavorites()
        {
            using (FormFavorite form = NewFormFavorite("A,B,C,D"))
            {
                TestEnv.Select(form.ListView, 0, 2);
                new CutFavoriteCommand(form, Favorites.Get).DoImpl(true);
                Assert.Equal(new[] { 0, 2 }, Favorites.Get.CutIndices);

                TestEnv.Select(form.ListView, 3);
                new InsertCutFavoriteCommand(form, Favorites.Get).DoImpl(true);

                // A and C are cut and moved in front of D, the selected row, which leaves B first:
                // B,A,C,D.
                Assert.Equal("B,A,C,D", Names());
                Assert.Empty(Favorites.Get.CutIndices);
            }
        }

        // expected: Edit, InsertNew, Cut, InsertCut, Delete, SelectAll, DeselectAll
        [Theory]
        [InlineData("", "", "", "-+-----")]
        [InlineData("A,B", "", "", "-+---+-")]
        [InlineData("A,B", "1", "", "+++-+++")]
        [InlineData("A,B", "1", "0", "+++++++")]
        [InlineData("A,B", "0,1", "0", "--+-+-+")]
        public void CanAnswersFollowTheFavoritesAndTheirSelection(string names, string selected, string cut, string expected)
        {
            // Unlike the search list, there is no DeleteAll command here. With A cut and both rows
            // selected, Edit and InsertNew fail on the multiple selection and InsertCut fails as
            // well. SelectAll fails because nothing is left to select.
            using (FormFavorite form = NewFormFavorite(names))
            {
                TestEnv.Select(form.ListView, TestEnv.Ints(selected));
                foreach (int i in TestEnv.Ints(cut))
                {
                    Favorites.Get.Items[i].IsCut = true;
                }
                Command[] commands =
                {
                    new EditFavoriteCommand(form, Favorites.Get),
                    new InsertNewFavoriteCommand(form, Favorites.Get),
                    new CutFavoriteCommand(form, Favorites.Get),
                    new InsertCutFavoriteCommand(form, Favorites.Get),
                    new DeleteListViewCommand(form, form.ListView, Favorites.Get.Items),
                    new SelectAllListViewCommand(form, form.ListView, Favorites.Get.Items),
                    new DeselectAllListViewCommand(form, form.ListView, Favorites.Get.Items),
                };

                Assert.Equal(expected, new string(commands.Select(c => c.Can() ? '+' : '-').ToArray()));
            }
        }
    }
}
