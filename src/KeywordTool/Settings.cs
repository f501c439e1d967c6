/*
 * Holds the program settings in one shared instance reached through Get, and each field starts
 * from Default. LoadSettings reads settings.xml through SettingsFile and copies it in with
 * SetValues. SaveSettings serializes this object back to the file. The width helpers move list
 * view column widths between the settings and the controls. M0 to M3 are the IPeriodSetting slots
 * and are stored along with everything else.
 */
using System.Linq;
using System.Windows.Forms;
using BELLERO;

namespace KeywordTool
{
    /// <summary>
    /// The program's settings. Each value starts from Default and all of them are kept in
    /// settings.xml in AppInfo.DataPath.
    /// </summary>
    public class Settings : IPeriodSetting
    {
        private const string FileName = "settings.xml";
        private static Settings singleton = new Settings();

        public static Settings Get
        {
            get { return singleton; }
        }

        public GenerateType GenerateType = Default.GenerateType;
        public SearchEngineType SearchEngineType = Default.SearchEngineType;
        public string WordSep = Default.WordSep;
        public string KeywordsPath = Default.KeywordsPath;
        public string SavePath = Default.SavePath;
        public bool AutoSearch = Default.AutoSearch;
        public bool AutoCopy = Default.AutoCopy;
        public string LastUrl = Default.LastUrl;
        /// <summary>
        /// ToArray gives each instance its own arrays, so editing one instance's names or widths
        /// never changes Default or another instance.
        /// </summary>
        public string[] DataNames = Default.DataNames.ToArray();
        public int[] ColumnWidthes = Default.ColumnWidthes.ToArray();
        public int[] FavoriteColumnWidthes = Default.FavoriteColumnWidthes.ToArray();
        public WindowSetting WindowSetting = new WindowSetting();
        public WindowSetting InputSynonymsWindowSetting = new WindowSetting();
        public WindowSetting GenWindowSetting = new WindowSetting();
        public WindowSetting BrowserWindowSetting = new WindowSetting();
        public WindowSetting FavoriteWindowSetting = new WindowSetting();
        /// <summary>
        /// These are auto-properties so that the class can implement IPeriodSetting. XmlSerializer
        /// writes them just like the public fields.
        /// </summary>
        public string M0 { get; set; }
        public string M1 { get; set; }
        public string M2 { get; set; }
        public string M3 { get; set; }

        /// <summary>
        /// The first character of WordSep; an empty WordSep gives the default's.
        /// </summary>
        public char WordSepChar
        {
            // Example: WordSep "\t," gives '\t', and an empty WordSep gives the first character of
            // Default.WordSep.
            get { return WordSep.Length > 0 ? WordSep[0] : Default.WordSep[0]; }
        }

        /// <summary>
        /// Copies every value from settings. The arrays are cloned, so the two objects stay
        /// independent. The WindowSetting objects are assigned as they are, so both objects then
        /// hold the same ones.
        /// </summary>
        public void SetValues(Settings settings)
        {
            GenerateType = settings.GenerateType;
            SearchEngineType = settings.SearchEngineType;
            WordSep = settings.WordSep;
            KeywordsPath = settings.KeywordsPath;
            SavePath = settings.SavePath;
            AutoSearch = settings.AutoSearch;
            AutoCopy = settings.AutoCopy;
            LastUrl = settings.LastUrl;
            DataNames = (string[])settings.DataNames.Clone();
            ColumnWidthes = (int[])settings.ColumnWidthes.Clone();
            FavoriteColumnWidthes = (int[])settings.FavoriteColumnWidthes.Clone();
            WindowSetting = settings.WindowSetting;
            InputSynonymsWindowSetting = settings.InputSynonymsWindowSetting;
            GenWindowSetting = settings.GenWindowSetting;
            BrowserWindowSetting = settings.BrowserWindowSetting;
            FavoriteWindowSetting = settings.FavoriteWindowSetting;
            M0 = settings.M0;
            M1 = settings.M1;
            M2 = settings.M2;
            M3 = settings.M3;
        }

        /// <summary>
        /// With no stored file the values stay as they are.
        /// </summary>
        public void LoadSettings(IWin32Window owner)
        {
            // Load returns null both for a missing file and for one it failed to read, after
            // showing the error. Either case leaves the current values in place.
            Settings stored = SettingsFile.Load<Settings>(owner, FileName);
            if (stored != null)
            {
                SetValues(stored);
            }
        }

        public void SaveSettings(IWin32Window owner)
        {
            SettingsFile.Save(owner, FileName, this);
        }

        public void ApplyColumnWidthes(ListView listView)
        {
            ApplyWidthes(listView, ColumnWidthes);
        }

        public void StoreColumnWidthes(ListView listView)
        {
            ColumnWidthes = StoreWidthes(listView);
        }

        public void ApplyFavoriteColumnWidthes(ListView listView)
        {
            ApplyWidthes(listView, FavoriteColumnWidthes);
        }

        public void StoreFavoriteColumnWidthes(ListView listView)
        {
            FavoriteColumnWidthes = StoreWidthes(listView);
        }

        /// <summary>
        /// Sets only as many columns as both the array and the list view have. For example, three
        /// stored widths on a five-column view set columns 0 to 2 and leave columns 3 and 4 as they
        /// are.
        /// </summary>
        private static void ApplyWidthes(ListView listView, int[] widthes)
        {
            for (int i = 0; i < widthes.Length && i < listView.Columns.Count; ++i)
            {
                listView.Columns[i].Width = widthes[i];
            }
        }

        /// <summary>
        /// The result has one width per current column, so storing replaces an older array of any
        /// length.
        /// </summary>
        private static int[] StoreWidthes(ListView listView)
        {
            int[] ret = new int[listView.Columns.Count];
            for (int i = 0; i < ret.Length; ++i)
            {
                ret[i] = listView.Columns[i].Width;
            }
            return ret;
        }
    }
}
