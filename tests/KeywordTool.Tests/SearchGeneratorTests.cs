/*
 * Tests SearchGenerator over three synonym groups: {a, b}, {c} and {d}. GenerateType.All picks
 * distinct groups in every order and expands each group into one row per word. First keeps
 * combinations whose first group is selected, and Contain keeps those that include any selected
 * group. GenerateCombi must refuse requests whose combination count is too large.
 */
using System;
using System.Linq;
using KeywordTool;
using KeywordTool.Properties;
using Xunit;

namespace KeywordTool.Tests
{
    public class SearchGeneratorTests
    {
        [Fact]
        public void ThreeGroupsGiveEveryOrderedPairOfOtherGroups()
        {
            Synonyms synonyms = new Synonyms();
            synonyms.FromString("a,b\r\nc\r\nd\r\n", ",");

            Searches searches = new SearchGenerator().Generate(GenerateType.All, synonyms, 2);

            // Six ordered group pairs give ten rows, because pairs that hold {a, b} yield one row
            // per word. (0,1), (0,2), (1,0) and (2,0) give two rows each, and (1,2) and (2,1) give
            // one each. The rows follow the first group's order, then the second's.
            Assert.Equal(new[] { "a c", "b c", "a d", "b d", "c a", "c b", "c d", "d a", "d b", "d c" },
                searches.Select(s => s.CalcParam()).ToArray());
        }

        // Groups: 0 = {a, b}, 1 = {c}, 2 = {d}; selected lists the selected groups.
        [Theory]
        [InlineData(GenerateType.First, 1, "1", "c")]
        [InlineData(GenerateType.First, 2, "1", "c a,c b,c d")]
        [InlineData(GenerateType.First, 2, "0,2", "a c,b c,a d,b d,d a,d b,d c")]
        [InlineData(GenerateType.First, 3, "1", "c a d,c b d,c d a,c d b")]
        [InlineData(GenerateType.Contain, 1, "1", "c")]
        [InlineData(GenerateType.Contain, 2, "1", "a c,b c,c a,c b,c d,d c")]
        [InlineData(GenerateType.Contain, 2, "", "")]
        public void FirstAndContainKeepOnlyCombinationsWithASelectedGroup(GenerateType type, int wordCount, string selected, string expected)
        {
            Synonyms synonyms = new Synonyms();
            synonyms.FromString("a,b\r\nc\r\nd\r\n", ",");
            // Ints turns "0,2" into {0, 2}. An empty string selects no group, so Contain finds
            // nothing and the result is "".
            foreach (int i in TestEnv.Ints(selected))
            {
                synonyms[i].IsSelected = true;
            }

            // For First with three words and group 1 selected, c leads and the other two groups
            // follow in both orders: c a d, c b d, c d a, c d b.
            Searches searches = new SearchGenerator().Generate(type, synonyms, wordCount);

            Assert.Equal(expected, string.Join(",", searches.Select(s => s.CalcParam())));
        }

        /// <summary>
        /// In each case indexCount raised to the power wordCount is above int.MaxValue: 2^31 =
        /// 2147483648, 20^8 = 25600000000, 46341^2 = 2147488281. GenerateCombi must throw a plain
        /// Exception carrying the resource text.
        /// </summary>
        [Theory]
        [InlineData(2, 31)]
        [InlineData(20, 8)]
        [InlineData(46341, 2)]
        public void TooManyCombinationsAreRefused(int indexCount, int wordCount)
        {
            Exception ex = Assert.Throws<Exception>(() => new SearchGenerator().GenerateCombi(indexCount, wordCount));

            Assert.Equal(Resources.StringErrGenTooMatchConmbi, ex.Message);
        }
    }
}
