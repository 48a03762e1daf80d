using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 工具的公共数据：工具编码与工具数据库连接
    /// </summary>
    public static class CommonData
    {
        private static string _toolCode = string.Empty;
        private static ToolViewBase _toolView = null;

        public static string ToolCode
        {
            get { return _toolCode; }
        }

        /// <summary>
        /// 工具数据库连接，由宿主的ToolServer保存
        /// </summary>
        public static string ConnString
        {
            get { return ToolServer.GetDbConnString(_toolCode); }
        }

        /// <summary>
        /// 工具的视图：工具的界面在其中显示（DisplayView）
        /// </summary>
        public static ToolViewBase ToolView
        {
            get { return _toolView; }
        }

        public static void Initial(ToolViewBase toolView, string connString)
        {
            _toolView = toolView;
            _toolCode = toolView.Code;
            ToolServer.SetDdConnString(_toolCode, connString);
        }
    }
}
