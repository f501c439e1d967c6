/*
 * Tests how Settings persist to settings.xml in the data folder. Saving and then loading into a
 * new instance must bring back every field set. Loading with no file must keep the defaults and
 * create no file. Filling one instance's WindowSetting must not change the defaults another
 * instance gets. The WordSep display form must turn back into the same separator, including when
 * FormMain is created and disposed.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELLERO;
using KeywordTool;
using Xunit;

namespace KeywordTool.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsComeBackOnTheNextLoad()
        {
            TestEnv.NewDataPath();
            Settings saved = new Settings();
            // A tab is used so the load also checks that WordSepChar is derived from the loaded
            // string.
            saved.WordSep = "\t";
            saved.GenerateType = GenerateType.Contain;
            saved.SearchEngineType = SearchEngineType.Yahoo;
            // A non-ASCII path and an empty DataNames entry check that such text comes back
            // unchanged.
            saved.SavePath = "/data/結果.csv";
            saved.AutoCopy = false;
            saved.DataNames = new[] { "件数", "", "c", "d", "e" };
            saved.ColumnWidthes = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            saved.WindowSetting = new WindowSetting { NormalBounds = new Rectangle(10, 20, 300, 400), IsMaximized = true };
            saved.FavoriteWindowSetting = new WindowSetting { IsFullscreen = true };
            saved.M0 = "m0";
            saved.M1 = "m1";
            saved.M2 = "m2";
            saved.M3 = "m3";
            saved.SaveSettings(null);

            Settings loaded = new Settings();
            // The new instance reads the file from the AppInfo.DataPath that NewDataPath set.
            loaded.LoadSettings(null);

            Assert.Equal("\t", loaded.WordSep);
            Assert.Equal('\t', loaded.WordSepChar);
            Assert.Equal(GenerateType.Contain, loaded.GenerateType);
            Assert.Equal(SearchEngineType.Yahoo, loaded.SearchEngineType);
            Assert.Equal("/data/結果.csv", loaded.SavePath);
            Assert.False(loaded.AutoCopy);
            Assert.Equal(saved.DataNames, loaded.DataNames);
            Assert.Equal(saved.ColumnWidthes, loaded.ColumnWidthes);
            Assert.Equal(new Rectangle(10, 20, 300, 400), loaded.WindowSetting.NormalBounds);
            Assert.True(loaded.WindowSetting.IsMaximized);
            Assert.True(loaded.FavoriteWindowSetting.IsFullscreen);
            Assert.Equal(new[] { "m0", "m1", "m2", "m3" }, new[] { loaded.M0, loaded.M1, loaded.M2, loaded.M3 });
        }

        [Fact]
        public void WithNoFileTheDefaultsStay()
        {
            string dataPath = TestEnv.NewDataPath();
            Settings settings = new Settings();

            settings.LoadSettings(null);

            // Loading without a settings file must not write one.
            Assert.False(File.Exists(Path.Combine(dataPath, "settings.xml")));
            Assert.Equal(",", settings.WordSep);
            Assert.Equal(GenerateType.All, settings.GenerateType);
            Assert.Equal(SearchEngineType.Google, settings.SearchEngineType);
            Assert.Equal("", settings.SavePath);
            Assert.True(settings.AutoSearch && settings.AutoCopy);
            Assert.Equal(new[] { "", "", "", "", "" }, settings.DataNames);
            // There are ten widths, as many as the fields of a saved search row.
            Assert.Equal(new[] { 100, 100, 100, 80, 80, 80, 80, 80, 240, 240 }, settings.ColumnWidthes);
            Assert.Equal(new[] { 200, 400 }, settings.FavoriteColumnWidthes);
            Assert.Equal(Rectangle.Empty, settings.WindowSetting.NormalBounds);
            Assert.Null(settings.M0);
        }

        [Fact]
        public void StoringOneWindowDoesNotChangeTheDefaultsOfTheNext()
        {
            TestEnv.NewDataPath();
            Settings first = new Settings();
            using (Form form = new Form())
            {
                form.Bounds = new Rectangle(10, 20, 300, 400);
                // StoreSettings writes the form's bounds into first.WindowSetting. If that default
                // object were shared between instances, next would see (10, 20, 300, 400) instead
                // of Rectangle.Empty.
                new FullscreenManager(form).StoreSettings(first.WindowSetting);
            }

            Settings next = new Settings();
            next.LoadSettings(null);

            Assert.Equal(Rectangle.Empty, next.WindowSetting.NormalBounds);
        }

        [Theory]
        [InlineData("\t", "\\t")]
        [InlineData(",", ",")]
        public void WordSepSurvivesItsShownForm(string sep, string shown)
        {
            // ToStringS shows a tab as the two characters \t and leaves a comma as it is.
            // FromStringS turns the shown form back into the separator.
            Assert.Equal(shown, WordSep.ToStringS(sep));
            Assert.Equal(sep, WordSep.FromStringS(shown));

            TestEnv.NewDataPath();
            Settings.Get.WordSep = sep;
            // Creating and disposing the main window must leave the stored separator unchanged,
            // tab included.
            using (new FormMain())
            {
                Assert.Equal(sep, Settings.Get.WordSep);
            }
        }
    }
}
