using UpdateUtil;
using Xunit;

namespace PddZhuli.Tests
{
    public class UpdateUtilTests
    {
        // the updater shows each download's size with this rule: bytes, then K, then M
        [Fact]
        public void GetFileSizePicksTheUnitBySize()
        {
            Assert.Equal("0", Util.GetFileSize(0));
            Assert.Equal("1023 B", Util.GetFileSize(1023));
            Assert.Equal((1.5f).ToString("n") + " K", Util.GetFileSize(1536));
            Assert.Equal((2f).ToString("n") + " M", Util.GetFileSize(2 * 1048576));
        }
    }
}
