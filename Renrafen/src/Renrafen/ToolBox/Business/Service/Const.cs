namespace Renrafen.ToolBox.Business.Service
{
    /// <summary>
    /// 常量
    /// </summary>
    internal static class Const
    {
        /// <summary>错误报告里没有最近使用的工具时报的工具编号</summary>
        public const string ToolCode_ReportFilter = "PDDZHULIITEM";
    }
}
