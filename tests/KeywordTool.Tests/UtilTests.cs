using System.Runtime.InteropServices;
using BELLERO;
using Xunit;

namespace KeywordTool.Tests
{
    public class UtilTests
    {
        // Inside is 0; each step outside, on either side, adds one.
        [Fact]
        public void DistanceCountsStepsOutsideARectangle()
        {
            Assert.Equal(2, SizeUtil.Distance(10, 5, 8));
            Assert.Equal(0, SizeUtil.Distance(10, 5, 14));
            Assert.Equal(1, SizeUtil.Distance(10, 5, 15));
            Assert.Equal(3, SizeUtil.Distance(10, 5, 17));
        }

        // The offsets a 64-bit shell32 reads, as the tests run in a 64-bit process.
        [Fact]
        public void FileOperationStructureHasTheShellsLayout()
        {
            Assert.Equal(16, (int)Marshal.OffsetOf(typeof(SHFILEOPSTRUCT), "pFrom"));
            Assert.Equal(36, (int)Marshal.OffsetOf(typeof(SHFILEOPSTRUCT), "fAnyOperationsAborted"));
            Assert.Equal(56, Marshal.SizeOf(typeof(SHFILEOPSTRUCT)));
        }
    }
}
