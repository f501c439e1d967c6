/*
 * Tests how Synonyms load word groups. FromFile reads Shift_JIS text: .csv uses commas and .tsv
 * uses tabs whatever separator is passed, with the extension matched in any case, and other
 * extensions use the passed separator. Quoted fields keep their commas. FromString replaces any
 * earlier groups, skips blank lines and keeps empty words between separators.
 */
using System.IO;
using System.Linq;
using System.Text;
using KeywordTool;
using Xunit;

namespace KeywordTool.Tests
{
    public class SynonymsTests
    {
        private static string Groups(Synonyms synonyms)
        {
            // Each group's ToString joins its words with '/', and the groups are joined with '|'.
            return string.Join("|", synonyms.Select(s => s.ToString()));
        }

        // The separator passed in is the one the settings give; .csv and .tsv override it.
        [Theory]
        [InlineData("words.csv", "\t", "東京,大阪\r\nホテル,\"旅館,宿\"\r\n")]
        [InlineData("words.CSV", "\t", "東京,大阪\r\nホテル,\"旅館,宿\"\r\n")]
        [InlineData("words.tsv", ",", "東京\t大阪\r\nホテル\t旅館,宿\r\n")]
        [InlineData("words.txt", "/", "東京/大阪\r\nホテル/\"旅館,宿\"\r\n")]
        public void FromFileReadsAShiftJisFileWithTheSeparatorOfItsExtension(string name, string passed, string text)
        {
            string path = Path.Combine(TestEnv.NewDataPath(), name);
            File.WriteAllBytes(path, Encoding.GetEncoding("Shift_JIS").GetBytes(text));
            Synonyms synonyms = new Synonyms();

            synonyms.FromFile(path, null, passed);

            Assert.Equal("東京/大阪|ホテル/旅館,宿", Groups(synonyms));
        }

        [Fact]
        public void FromStringReplacesTheGroupsAndKeepsEmptyWords()
        {
            Synonyms synonyms = new Synonyms();
            synonyms.FromString("old\r\n", "\t");

            // The blank second line gives no group, and the two tabs between a and b give an empty
            // word.
            synonyms.FromString("a\t\tb\r\n\r\nc\r\n", "\t");

            Assert.Equal(2, synonyms.Count);
            Assert.Equal(new[] { "a", "", "b" }, synonyms[0].Words);
            Assert.Equal(new[] { "c" }, synonyms[1].Words);
        }
    }
}
