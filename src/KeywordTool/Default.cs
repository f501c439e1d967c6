/*
 * Holds the default values for the keyword tool's settings: enum choices, window settings,
 * separators, paths, flags, a start URL and column layouts. Constants and readonly fields are
 * shared, while the list properties build a fresh list on every read.
 */
using System.Collections.Generic;
using BELLERO;

namespace KeywordTool
{
    class Default
    {
        public static readonly GenerateType GenerateType = GenerateType.All;
        public static readonly SearchEngineType SearchEngineType = SearchEngineType.Google;

        public static readonly WindowSetting WindowSetting = new WindowSetting();
        public static readonly WindowSetting InputSynonymsWindowSetting = new WindowSetting();
        public static readonly WindowSetting GenWindowSetting = new WindowSetting();
        public static readonly WindowSetting BrowserWindowSetting = new WindowSetting();
        public static readonly WindowSetting FavoriteWindowSetting = new WindowSetting();

        public const string WordSep = ",";
        public const string KeywordsPath = "";
        public const string SavePath = "";
        public const bool AutoSearch = true;
        public const bool AutoCopy = true;
        public const string LastUrl = "http://www.google.com/";
        public const int TestDays = 10;

        /// <summary>
        /// Returns one empty name per data column, Search.DataCount entries. A new list is built on
        /// each read, so callers may change it freely.
        /// </summary>
        public static List<string> DataNames
        {
            get
            {
                var ret = new List<string>();
                for (int i = 0; i < Search.DataCount; ++i)
                {
                    ret.Add("");
                }
                return ret;
            }
        }

        /// <summary>
        /// Widths in column order: 100 for each word column, 80 for each data column and 240 for
        /// each URL column. With two, three and one of these, the list is 100, 100, 80, 80, 80,
        /// 240.
        /// </summary>
        public static List<int> ColumnWidthes
        {
            get
            {
                var ret = new List<int>();
                for (int i = 0; i < Search.WordCount; ++i)
                {
                    ret.Add(100);
                }
                for (int i = 0; i < Search.DataCount; ++i)
                {
                    ret.Add(80);
                }
                for (int i = 0; i < Search.UrlCount; ++i)
                {
                    ret.Add(240);
                }
                return ret;
            }
        }

        /// <summary>
        /// Two columns for the favorites list, 200 then 400.
        /// </summary>
        public static List<int> FavoriteColumnWidthes
        {
            get
            {
                var ret = new List<int>();
                ret.Add(200);
                ret.Add(400);
                return ret;
            }
        }

        /// <summary>
        /// ASCII digits with ',', '.' and '-', followed by their full-width counterparts. The last
        /// entry is the Unicode minus sign rather than a hyphen.
        /// </summary>
        public static readonly char[] NumChars = {
            '0', '1', '2', '3', '4',
            '5', '6', '7', '8', '9',
            ',', '.', '-',
            '０', '１', '２', '３', '４',
            '５', '６', '７', '８', '９',
            '，', '．', '−'
        };
    }
}
