using System.IO;
using Renrafen.ToolBox.Tool;
using Xunit;

namespace PddZhuli.Tests
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    public class ToolServerTests
    {
        // tools and the tool catalogue ask for the program's code, read from updateConfig.xml shipped beside the program
        [Fact]
        public void MainCodeIsReadFromUpdateConfig()
        {
            string file = Path.Combine(AppConfig.CurrentDomainDirectory, "updateConfig.xml");
            string shipped = File.ReadAllText(file);
            Assert.Equal("PDDZHULI", ToolServer.MainCode);
            try
            {
                File.WriteAllText(file, shipped.Replace("PDDZHULI", " OTHERCODE\n"));
                Assert.Equal("OTHERCODE", ToolServer.MainCode);
                File.Delete(file);
                Assert.Equal("PDDZHULI", ToolServer.MainCode);
            }
            finally
            {
                File.WriteAllText(file, shipped);
            }
        }

        // each tool keeps its own database connection; a tool that set none gets an empty one
        [Fact]
        public void ConnectionStringsAreKeptPerTool()
        {
            ToolServer.SetDdConnString("TOOL_A", "Server=a");
            ToolServer.SetDdConnString("TOOL_B", "Server=b");
            Assert.Equal("Server=a", ToolServer.GetDbConnString("TOOL_A"));
            Assert.Equal("Server=b", ToolServer.GetDbConnString("TOOL_B"));
            Assert.Equal(string.Empty, ToolServer.GetDbConnString("TOOL_C"));
        }

        // the window icon and the platform images come from the assembly's resources
        [Fact]
        public void IconAndPlatformImagesLoad()
        {
            Assert.Equal(16, ToolServer.ToolBoxIcon.Width);
            Assert.NotNull(ToolServer.GetSysImg(18));
            Assert.NotNull(ToolServer.GetSysImg(1, true));
            Assert.NotNull(ToolServer.GetSysImg(404));
        }
    }
}
