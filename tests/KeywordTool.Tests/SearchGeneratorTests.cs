using System.Linq;
using KeywordTool;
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

            Assert.Equal(new[] { "a c", "b c", "a d", "b d", "c a", "c b", "c d", "d a", "d b", "d c" },
                searches.Select(s => s.CalcParam()).ToArray());
        }
    }
}
