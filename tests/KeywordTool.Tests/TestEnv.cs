using System;
using System.IO;
using System.Windows.Forms;
using BELLERO;
using Xunit;

// The classes under test keep state in statics (AppInfo, Settings.Get, Favorites.Get, ...), so
// the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KeywordTool.Tests
{
    static class TestEnv
    {
        /// <summary>
        /// Gives the test its own, empty data folder and the settings a fresh start gives.
        /// </summary>
        public static string NewDataPath()
        {
            AppInfo.SetDefault();
            AppInfo.DataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(AppInfo.DataPath);
            Settings.Get.SetValues(new Settings());
            Settings.Get.LoadSettings(null);
            return AppInfo.DataPath;
        }

        /// <summary>
        /// A main window whose list holds one row per word ("r0", "r1", ...).
        /// </summary>
        public static FormMain NewFormMain(int rows)
        {
            NewDataPath();
            FormMain form = new FormMain();
            for (int i = 0; i < rows; ++i)
            {
                Search search = new Search();
                search.Words.Add("r" + i);
                form.Searches.Add(search);
            }
            form.ListView.VirtualListSize = rows;
            return form;
        }

        /// <summary>
        /// Selects rows of a virtual list; on this host that needs the list's handle first.
        /// </summary>
        public static void Select(ListView listView, params int[] indices)
        {
            IntPtr handle = listView.Handle;
            listView.SelectedIndices.Clear();
            foreach (int i in indices)
            {
                listView.SelectedIndices.Add(i);
            }
        }

        public static int[] Ints(string list)
        {
            return list.Length == 0 ? new int[0] : Array.ConvertAll(list.Split(','), int.Parse);
        }
    }
}
