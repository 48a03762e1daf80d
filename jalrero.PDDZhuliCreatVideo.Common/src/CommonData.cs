using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliCreatVideo.Common
{
    /// <summary>
    /// 工具的公共数据：工具编码、工具视图与工具数据库连接
    /// </summary>
    public static class CommonData
    {
        private static string _toolCode = string.Empty;

        public static string ToolCode
        {
            get { return _toolCode; }
        }

        /// <summary>
        /// 打开的工具，工具的视图显示在其中
        /// </summary>
        public static ToolViewBase ToolView { get; private set; }

        /// <summary>
        /// 工具数据库连接，由宿主的ToolServer保存
        /// </summary>
        public static string ConnString
        {
            get { return ToolServer.GetDbConnString(_toolCode); }
        }

        public static void Initial(ToolViewBase toolView, string connString)
        {
            _toolCode = toolView.Code;
            ToolView = toolView;
            ToolServer.SetDdConnString(_toolCode, connString);
        }

        /// <summary>
        /// 工具自己的数据库（代替工具目录下的DB\nsdata.sdf）：主程序的MariaDB上名为"主程序库_工具编码"的库，没有则建立
        /// </summary>
        public static string GetToolConnString(string toolCode)
        {
            string database = AppConfig.GetConfig("AppConfig", "MySqlConn", "Database");
            string toolDatabase = (database + "_" + toolCode).ToLower();
            using (Session session = new Session(AppConfig.DbType, AppConfig.MySql_Conn))
            {
                session.ExecuteNonQuery("create database if not exists " + toolDatabase + " character set utf8mb4");
            }
            return AppConfig.MySql_Conn.Replace("Database=" + database + ";", "Database=" + toolDatabase + ";");
        }
    }
}
