using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 读取程序配置文件（exe.config）中 sectionGroup/section 下的配置项
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 配置节组名称
        /// </summary>
        public class EnumConfigType
        {
            public const string AppSetting = "AppSetting";
        }

        /// <summary>
        /// 帮助页地址的配置节
        /// </summary>
        public const string RenrafenJsQQ_Url = "RenrafenJsQQ_Url";

        /// <summary>
        /// 已安装工具的程序路径的配置节
        /// </summary>
        public const string InstallProductPath = "InstallProductPath";

        /// <summary>
        /// 获取配置信息：sectionGroup/section 节下的 key；没有该节时，按（section，key，默认值）读取：sectionGroup 节下名为 section 的项，没有则为默认值
        /// </summary>
        /// <param name="sectionGroup">sectionGroup（或 section）</param>
        /// <param name="section">section（或 key）</param>
        /// <param name="configKey">key（或默认值）</param>
        /// <returns>value 未找到时，返回 空字符串值 ""（或默认值）</returns>
        public static string GetConfig(string sectionGroup, string section, string configKey)
        {
            if (sectionGroup.EndsWith(".config") || sectionGroup.EndsWith(".xml"))
            {
                return GetFileConfig(sectionGroup, section, configKey);
            }
            NameValueCollection nav = null;
            try
            {
                nav = ConfigurationManager.GetSection(sectionGroup + "/" + section) as NameValueCollection;
                if (nav == null && sectionGroup != "" && section != "")
                {
                    nav = ConfigurationManager.GetSection(sectionGroup) as NameValueCollection;
                    return nav == null || nav[section] == null ? configKey : nav[section];
                }
            }
            catch (ConfigurationErrorsException)
            {
                return "";
            }
            if (nav == null || nav[configKey] == null)
            {
                return "";
            }
            return nav[configKey];
        }

        /// <summary>
        /// 程序旁名为 fileName 的配置文件中 section 节下的 key（&lt;configuration&gt;&lt;section&gt;&lt;add key value/&gt;）
        /// </summary>
        /// <returns>value 未找到时，返回 空字符串值 ""</returns>
        private static string GetFileConfig(string fileName, string section, string configKey)
        {
            string path = CurrentDomainDirectory + fileName;
            if (!File.Exists(path))
            {
                return "";
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement add = doc.SelectSingleNode("/configuration/" + section + "/add[@key='" + configKey + "']") as XmlElement;
            return add == null ? "" : add.GetAttribute("value");
        }

        //取得当前执行程序路径
        public static string CurrentDomainDirectory
        {
            get
            {
                string str = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (!str.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    str += Path.DirectorySeparatorChar;
                }
                return str;
            }
        }

        #region 数据库部分的配置信息
        /// <summary>
        /// 返回数据库类型
        /// </summary>
        public static DbTypeEnum DbType
        {
            get
            {
                string config = GetConfig("DbType_settings", "DbType", "WhichDbType");
                switch (config.ToLower().Trim())
                {
                    case "access": return DbTypeEnum.Access;
                    case "sqlservercename": return DbTypeEnum.SqlServerCe;
                    case "mysql": return DbTypeEnum.MySql;
                    default: return DbTypeEnum.SqlServer;
                }
            }
        }

        /// <summary>
        /// Access数据库连接字串
        /// </summary>
        public static string Access_Conn
        {
            get
            {
                string path = GetConfig("Access_settings", "access", "DataFile");
                if (GetConfig("Access_settings", "access", "GetFromBaseDir").ToLower().Trim() == "true")
                    path = CurrentDomainDirectory + path;
                string conn = @"Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Persist Security Info=True;";
                conn += @"Data Source=" + path + ";";
                conn += @"Mode=Share Deny None;Extended Properties="""";Jet OLEDB:Engine Type=5;Jet OLEDB:Database Password=";
                conn += System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("Q0hBTkdFX01F"));//加密密码
                return conn;
            }
        }

        public static string SqlServerCe_Conn
        {
            get
            {
                string path = GetConfig("SqlServerCe_settings", "sqlservercename", "DataFile");
                if (GetConfig("SqlServerCe_settings", "sqlservercename", "GetFromBaseDir").ToLower().Trim() == "true")
                    path = CurrentDomainDirectory + path;
                return "Data Source=" + path + ";Password=" + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("Q0hBTkdFX01F")) + "; Max Database Size=4000;Persist Security Info=False;";
            }
        }

        /// <summary>
        /// SQLSERVER数据库连接字串
        /// </summary>
        public static string SqlServer_Conn
        {
            get
            {
                string conn = "data source=" + GetConfig("MSSQL_settings", "mssql", "DataSource") + ";";
                conn += "Initial Catalog=" + GetConfig("MSSQL_settings", "mssql", "InitialCatalog") + ";";
                conn += "User Id=" + GetConfig("MSSQL_settings", "mssql", "UserID") + ";";
                conn += "Password=" + GetConfig("MSSQL_settings", "mssql", "Password") + ";";
                return conn;
            }
        }

        /// <summary>
        /// MySql数据库连接字串
        /// </summary>
        public static string MySql_Conn
        {
            get
            {
                string conn = "Server=" + GetConfig("AppConfig", "MySqlConn", "Server") + ";";
                conn += "Port=" + GetConfig("AppConfig", "MySqlConn", "Port") + ";";
                conn += "Database=" + GetConfig("AppConfig", "MySqlConn", "Database") + ";";
                conn += "User Id=" + GetConfig("AppConfig", "MySqlConn", "UserID") + ";";
                conn += "Password=" + GetConfig("AppConfig", "MySqlConn", "Password") + ";";
                conn += "SslMode=" + GetConfig("AppConfig", "MySqlConn", "SslMode") + ";";
                conn += "CharSet=utf8;";
                return conn;
            }
        }
        #endregion
    }
}
