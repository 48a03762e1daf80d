using System.Collections.Generic;
using StringResources;
using Xunit;

namespace PddZhuli.Tests
{
    public class StringTableTests
    {
        // the shell reads one id space under four names (MainForm: GetText, DAOs: s3p17td4mM/GetString, tools: Get)
        [Fact]
        public void EveryCallFormReadsTheSameString()
        {
            Assert.Equal("拼多多上货助理", StringTable.GetText(11944));
            Assert.Equal(StringTable.GetText(11944), StringTable.s3p17td4mM(11944));
            Assert.Equal("tsMenuOpen", StringTable.GetString(47650));
            Assert.Equal("配置网店", StringTable.Get(17638));
            Assert.Equal("\\", TextDecoder.StringResolver.Resolve(1996));
        }

        [Fact]
        public void AnIdNotRecoveredThrowsWithItsId()
        {
            KeyNotFoundException e = Assert.Throws<KeyNotFoundException>(() => StringTable.s3p17td4mM(1));
            Assert.Contains(" 1", e.Message);
        }

        // TELBEVEL's own table feeds the PDD gateway addresses when AppInfo is first used
        [Fact]
        public void TelbevelReadsItsOwnTable()
        {
            Assert.Equal("http://open.yangkeduo.com/api/router", TELBEVEL.AppInfo.RequestNewUrl);
            Assert.Equal("POST", TELBEVEL.Internal.StringTable.GetString(58));
        }
    }
}
