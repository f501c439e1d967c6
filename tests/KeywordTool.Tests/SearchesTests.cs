/*
 * Tests reading, writing and merging search lists. FromFile reads a Shift_JIS file with quoted
 * fields, replacing what the list held. Save writes every field quoted, chooses the separator from
 * the file extension and ends each row with Google and Yahoo URLs. FromParser rejects lines whose
 * field count is not ten and reports their line numbers in its error message. CheckedAdd and
 * CheckedInsert skip rows whose words are already present. After loading or saving, IsDirty is
 * clear, and a checked add sets it only when a row goes in.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using KeywordTool;
using KeywordTool.Properties;
using Microsoft.VisualBasic.FileIO;
using Xunit;

namespace KeywordTool.Tests
{
    public class SearchesTests
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Splitting on '/' keeps empty pieces, so "a/b/" gives the words "a", "b" and "".
        /// </summary>
        private static Search NewSearch(string words)
        {
            Search search = new Search();
            search.Words.AddRange(words.Split('/'));
            return search;
        }

        [Fact]
        public void FromFileReadsWordsAndDataOfAShiftJisList()
        {
            string path = Path.Combine(TestEnv.NewDataPath(), "list.csv");
            // A row holds three word columns, five data columns and two URLs. "12" sits in the
            // fourth column, so it is GetData(0), and "3,4" is GetData(4). The empty third word is
            // dropped from "東京 ホテル". The file uses commas even though "\t" is passed, so the .csv
            // extension decides the separator.
            File.WriteAllBytes(path, ShiftJis.GetBytes(
                "\"東京\",\"ホテル\",\"\",\"12\",\"\",\"\",\"\",\"3,4\",\"http://g\",\"http://y\"\r\n" +
                "\"大阪\",\"旅館\",\"安い\",\"\",\"\",\"\",\"\",\"\",\"\",\"\"\r\n"));
            Searches searches = new Searches();
            // This old row and the dirty flag must both be gone after the load, because FromFile
            // replaces the whole list.
            searches.Add(NewSearch("old"));
            searches.IsDirty = true;

            searches.FromFile(path, null, "\t");

            Assert.Equal(new[] { "東京 ホテル", "大阪 旅館 安い" }, searches.Select(s => s.CalcParam()));
            Assert.Equal("12", searches[0].GetData(0));
            Assert.Equal("3,4", searches[0].GetData(4));
            Assert.False(searches.IsDirty);
        }

        [Theory]
        [InlineData("list.csv", '\t', ",")]
        [InlineData("list.tsv", ',', "\t")]
        [InlineData("list.txt", '/', "/")]
        public void SaveWritesQuotedShiftJisRowsEndingInTheTwoUrls(string name, char passed, string sep)
        {
            string path = Path.Combine(TestEnv.NewDataPath(), name);
            Searches searches = new Searches();
            searches.Add(NewSearch("東京/ホテル"));
            searches[0].SetData(0, "12");
            searches.Add(NewSearch("a\"b"));
            searches.IsDirty = true;

            // The .csv and .tsv extensions override the passed character, and .txt uses it. Quotes
            // inside a field are doubled, so a"b becomes "a""b". In each URL the words are
            // percent-encoded from UTF-8 and joined by '+'. Plain letters are encoded as well, so
            // a"b becomes %61%22%62. Missing words and data are written as "".
            searches.Save(path, null, passed);

            string expected = string.Join(sep, new[] { "\"東京\"", "\"ホテル\"", "\"\"", "\"12\"", "\"\"", "\"\"", "\"\"", "\"\"",
                "\"http://www.google.co.jp/search?q=%E6%9D%B1%E4%BA%AC+%E3%83%9B%E3%83%86%E3%83%AB\"",
                "\"http://search.yahoo.co.jp/search?ei=UTF-8&p=%E6%9D%B1%E4%BA%AC+%E3%83%9B%E3%83%86%E3%83%AB\"" }) + "\r\n"
                + string.Join(sep, new[] { "\"a\"\"b\"", "\"\"", "\"\"", "\"\"", "\"\"", "\"\"", "\"\"", "\"\"",
                "\"http://www.google.co.jp/search?q=%61%22%62\"",
                "\"http://search.yahoo.co.jp/search?ei=UTF-8&p=%61%22%62\"" }) + "\r\n";
            Assert.Equal(ShiftJis.GetBytes(expected), File.ReadAllBytes(path));
            Assert.False(searches.IsDirty);
        }

        // Lines are separated by '|'; G stands for a good line of ten fields. The expected lists
        // are the line numbers given for empty, short and long lines ("" when there are none).
        [Theory]
        [InlineData("G|a,b|G|G,x", "", "2", "4")]
        [InlineData("a|a|a|a|a|a|a|a|a|a", "", "1, 2, 3, 4, 5, 6, 7, 8, 9, 10", "")]
        [InlineData("a|a|a|a|a|a|a|a|a|a|a", "", "1, 2, 3, 4, 5, 6, 7, 8, 9, 10, ...", "")]
        [InlineData("\"a|b\",c|G|a", "", "1, 4", "")]
        public void FromParserReportsTheLineNumbersOfBadLines(string lines, string empty, string shortLines, string longLines)
        {
            string text = lines.Replace("G", "a,b,c,1,2,3,4,5,g,y").Replace("|", "\r\n") + "\r\n";
            Searches searches = new Searches();

            Exception ex;
            using (TextFieldParser parser = new TextFieldParser(new StringReader(text)))
            {
                ex = Assert.Throws<Exception>(() => searches.FromParser(parser, ","));
            }

            // A category with no bad lines shows StringNoLineNos in the message.
            Func<string, string> orNone = s => s.Length == 0 ? Resources.StringNoLineNos : s;
            Assert.Equal(string.Format(Resources.StringErrOpenSearches, orNone(empty), orNone(shortLines), orNone(longLines)),
                ex.Message);
        }

        // The list holds "a/b"; candidates are words separated by '/'.
        [Theory]
        [InlineData("a/b", false)]
        [InlineData("a/b/", false)]
        [InlineData("a/b/c", true)]
        [InlineData("b/a", true)]
        public void CheckedAddAndInsertSkipRowsWithTheSameWords(string words, bool added)
        {
            Searches forAdd = new Searches();
            Searches forInsert = new Searches();
            // There is one list for each method, both starting with "a/b". The cases show that
            // "a/b/" matches because its trailing empty word is ignored, while "b/a" does not
            // match because word order counts.
            foreach (Searches searches in new[] { forAdd, forInsert })
            {
                searches.Add(NewSearch("a/b"));
                searches[0].SetData(0, "9");
            }

            Assert.Equal(added, forAdd.CheckedAdd(NewSearch(words)));
            Assert.Equal(added, forInsert.CheckedInsert(0, NewSearch(words)));

            foreach (Searches searches in new[] { forAdd, forInsert })
            {
                Assert.Equal(added ? 2 : 1, searches.Count);
                Assert.Equal(added, searches.IsDirty);
            }
            // CheckedInsert places an added row at index 0, and CheckedAdd places it at the end.
            // When the row is skipped, the old "a b" stays in both places.
            string expectedFirst = added ? NewSearch(words).CalcParam() : "a b";
            Assert.Equal(expectedFirst, forInsert[0].CalcParam());
            Assert.Equal(expectedFirst, forAdd[forAdd.Count - 1].CalcParam());
        }

        [Fact]
        public void CheckedAddOfAListSkipsRowsAlreadyThereAndRepeatsWithinIt()
        {
            Searches searches = new Searches();
            searches.Add(NewSearch("a"));
            Searches merged = new Searches();
            // "a" is already in the target list and "b" appears twice in the merged list. The
            // result a, b, c shows that both kinds of repeat are dropped. The second call adds
            // nothing, so it returns false.
            merged.AddRange(new[] { NewSearch("a"), NewSearch("b"), NewSearch("b"), NewSearch("c") });

            Assert.True(searches.CheckedAdd(merged));
            Assert.False(searches.CheckedAdd(merged));
            Assert.Equal(new[] { "a", "b", "c" }, searches.Select(s => s.CalcParam()));
        }
    }
}
