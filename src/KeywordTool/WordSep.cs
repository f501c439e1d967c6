/*
 * Converts separator text between its stored form and the real characters. FromStringS turns a
 * backslash-t pair into a tab, and ToStringS turns each tab back into backslash-t. NamedSeps is a
 * shared list of the offered separators: comma, tab and slash.
 */
using System.Collections.Generic;
using System.Text;
using BELLERO;

namespace KeywordTool
{
    class WordSep
    {
        /// <summary>
        /// 標準文字列
        /// </summary>
        /// <param name="str">文字列表現</param>
        /// <returns>標準文字列</returns>
        public static string FromStringS(string str)
        {
            StringBuilder buf = new StringBuilder();

            for (int i = 0, size = str.Length; i < size; ++i)
            {
                // A backslash followed by anything other than 't' is dropped, and the next
                // character is handled on the next pass, so "a\nb" becomes "anb". A backslash in
                // the last position is copied, since no character follows it.
                if (i + 1 < size && str[i] == '\\')
                {
                    if (str[i + 1] == 't')
                    {
                        buf.Append("\t");
                        ++i;
                    }
                }
                else
                {
                    buf.Append(str[i]);
                }
            }
            return buf.ToString();
        }

        /// <summary>
        /// 文字列表現
        /// </summary>
        /// <param name="str">区切り文字</param>
        /// <returns>文字列表現</returns>
        public static string ToStringS(string str)
        {
            StringBuilder buf = new StringBuilder();

            // Only tabs are rewritten; a backslash already in the input is copied as is.
            for (int i = 0, size = str.Length; i < size; ++i)
            {
                if (str[i] == '\t')
                {
                    buf.Append("\\t");
                }
                else
                {
                    buf.Append(str[i]);
                }
            }
            return buf.ToString();
        }
    }

    class NamedSeps : List<NamedValue<string>>
    {
        public static NamedSeps Get
        {
            get { return singleton; }
        }

        /// <summary>
        /// The tab entry pairs the two-character text backslash-t with a real tab, the same pair
        /// that ToStringS and FromStringS convert between.
        /// </summary>
        public NamedSeps()
        {
            Add(new NamedValue<string>(",", ","));
            Add(new NamedValue<string>("\\t", "\t"));
            Add(new NamedValue<string>("/", "/"));
        }

        /// <summary>
        /// Built once when the class is first used; Get returns this same instance each time.
        /// </summary>
        private static NamedSeps singleton = new NamedSeps();
    }
}
