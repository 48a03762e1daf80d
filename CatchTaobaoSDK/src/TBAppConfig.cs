using System;
using System.Text;
using System.Configuration;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Xml;
using TBDataConvert = Renrafen.CommonUtil.DataConvert;

namespace CatchTaobaoSDK
{
    public class TBAppConfig
    {
        #region 定义软件修改包的相关配置信息（QQ、万旺号、软件更新路径、升级包路径等，以适应分发不同销售网点及个人的需要）
        /// <summary>
        /// 软件修复程序名称
        /// </summary>
        public static string RepairAppFile
        {
            get
            {
                return CurrentDomainDirectory + "QTSetup.exe";
            }
        }

        /// <summary>
        /// 软件更新程序名称
        /// </summary>
        public static string UpgradeAppFile
        {
            get
            {
                return CurrentDomainDirectory + UpdatePath + "QTSetup.exe";
            }
        }

        /// <summary>
        ///软件售后QQ
        /// </summary>
        public static string QQ
        {
            get
            {
                return GetConfig("Product_settings/Product", "QQ");
            }
        }
        /// <summary>
        /// 售后阿里旺旺
        /// </summary>
        public static string Wangwang
        {
            get
            {
                return GetConfig("Product_settings/Product", "Wangwang");
            }
        }

        /// <summary>
        /// 本程序升级相对路径
        /// </summary>
        private static string UpdatePath
        {
            get
            {
                return GetConfig("Product_settings/Product", "UpdatePath");
            }
        }
        /// <summary>
        /// 本程序更新全路径
        /// </summary>
        public static string UpgradePath
        {
            get
            {
                return CurrentDomainDirectory + UpdatePath;
            }
        }
        /// <summary>
        /// 采集宝贝时，使用的分页大小
        /// </summary>
        public static int PageSize
        {
            get
            {
                int i = TBDataConvert.ToInt(GetConfig("Product_settings/Product", "PageSize"));
                return i;
            }
        }

        /// <summary>
        /// 是否在测试中
        /// </summary>
        public static bool InTest
        {
            get
            {
                string value = GetConfig("Product_settings/Product", "InTest");
                if (value != null && value.ToLower() == "true")
                    return true;
                else
                    return false;

            }
        }
        #endregion

        //是否允许软件可以修改配置文件
        private static bool _AllowChangeConfig = false;
        /// <summary>
        /// 是否允许软件可以修改配置文件
        /// </summary>
        public static bool AllowChangeConfig
        {
            get { return _AllowChangeConfig; }
            set { _AllowChangeConfig = value; }
        }

        /// <summary>
        /// 发生错误时，是否将错误记录到本地
        /// </summary>
        public static bool LogInLocal
        {
            get
            {
                string value = GetConfig("Product_settings/Product", "LogInLocal");
                if (value != null && value.ToLower() == "true")
                    return true;
                else
                    return false;

            }
        }

        /// <summary>
        /// 修改配置文件
        /// </summary>
        /// <param name="configFileName">配置文件名(含路径)</param>
        /// <param name="sectionGroup">sectionGroup</param>
        /// <param name="section">section</param>
        /// <param name="configKey">key</param>
        /// <param name="configValue">值</param>
        public static void SaveConfig(string configFileName, string sectionGroup, string section, string configKey, string configValue)
        {
            string filename = configFileName;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(filename);
            bool sectionFind = false;
            //查找，是否存在sectionGroup
            XmlNodeList sectionGroupList = SelectNodes(xDoc, "/configuration/configSections/sectionGroup");
            XmlNode sectionGroupNode = null;
            foreach (XmlNode node in sectionGroupList)
            {
                if (node.Attributes["name"].Value.ToLower() == sectionGroup.ToLower())
                {
                    sectionGroupNode = node; sectionFind = true;
                    break;
                }
            }
            if (!sectionFind)
            {
                XmlNode xNodeRoot = SelectSingleNode(xDoc, "/configuration/configSections");
                if (xNodeRoot == null)
                {
                    xNodeRoot = xDoc.CreateNode(XmlNodeType.Element, "configSections", "");
                    xDoc.DocumentElement.PrependChild(xNodeRoot);
                }
                sectionGroupNode = xDoc.CreateNode(XmlNodeType.Element, "sectionGroup", "");

                XmlAttribute xa = xDoc.CreateAttribute("name");
                xa.Value = sectionGroup;
                sectionGroupNode.Attributes.Append(xa);
                xNodeRoot.AppendChild(sectionGroupNode);
            }
            //再找，是否存在section
            sectionFind = false;
            sectionGroupList = SelectNodes(sectionGroupNode, "section");
            foreach (XmlNode node in sectionGroupList)
            {
                if (node.Attributes["name"].Value.ToLower() == section.ToLower())
                {
                    sectionFind = true; break;
                }
            }
            if (!sectionFind)
            {
                XmlNode sectionNode = xDoc.CreateNode(XmlNodeType.Element, "section", "");
                XmlAttribute xa = xDoc.CreateAttribute("name");
                xa.Value = section;
                sectionNode.Attributes.Append(xa);

                xa = xDoc.CreateAttribute("type");
                xa.Value = "System.Configuration.NameValueFileSectionHandler";
                sectionNode.Attributes.Append(xa);
                sectionGroupNode.AppendChild(sectionNode);
            }

            ////再找，是否存在sectionGroup节点
            XmlNode sectionGroupNode1 = SelectSingleNode(xDoc, "/configuration/" + sectionGroup);
            if (sectionGroupNode1 == null)
            {
                sectionGroupNode1 = xDoc.CreateNode(XmlNodeType.Element, sectionGroup, "");
                xDoc.DocumentElement.AppendChild(sectionGroupNode1);
            }

            ////再找，是否存在section节点
            XmlNode sectionNode1 = SelectSingleNode(sectionGroupNode1, section);
            if (sectionNode1 == null)
            {
                sectionNode1 = xDoc.CreateNode(XmlNodeType.Element, section, "");
                sectionGroupNode1.AppendChild(sectionNode1);
            }
            ////再找，是否存在该key
            sectionFind = false;
            XmlNodeList configNodeList = SelectNodes(sectionNode1, "add");
            XmlNode configNode = null;
            foreach (XmlNode node in configNodeList)
            {
                if (node.Attributes["key"].Value.ToLower() == configKey.ToLower())
                {
                    sectionFind = true;
                    configNode = node;
                    break;
                }
            }
            if (!sectionFind)
            {
                configNode = xDoc.CreateNode(XmlNodeType.Element, "add", "");
                XmlAttribute xa = xDoc.CreateAttribute("key");
                xa.Value = configKey;
                configNode.Attributes.Append(xa);

                xa = xDoc.CreateAttribute("value");
                xa.Value = configValue;
                configNode.Attributes.Append(xa);
                sectionNode1.AppendChild(configNode);
            }
            //写入
            configNode.Attributes["value"].Value = configValue;
            xDoc.Save(filename);
        }

        public static void SaveConfig(string sectionGroup, string section, string configKey, string configValue)
        {
            if (!AllowChangeConfig)
                throw new Exception("未启用修改配置文件功能！");
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            SaveConfig(config.FilePath, sectionGroup, section, configKey, configValue);
            string sectionName = sectionGroup + "/" + section;
            ConfigurationManager.RefreshSection(sectionName);
        }

        /// <summary>
        /// 查询多个节点列表，并返回
        /// </summary>
        /// <param name="xd">节点所属的XML文档</param>
        /// <param name="xpath">节点路径</param>
        /// <returns></returns>
        private static XmlNodeList SelectNodes(XmlDocument xd, string xpath)
        {
            if (xpath == null)
            {
                return null;
            }

            string tmpxpath = (xpath).Replace("'", "/");
            if (!xpath.EndsWith(@"/"))
            {
                tmpxpath = @"/" + tmpxpath;
            }

            XmlNode xn = xd.DocumentElement;
            try
            {
                return xn.SelectNodes(tmpxpath);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 查询单个节点，并返回
        /// </summary>
        /// <param name="xd">节点所属的XML文档</param>
        /// <param name="xpath">节点路径</param>
        /// <returns></returns>
        private static XmlNode SelectSingleNode(XmlDocument xd, string xpath)
        {
            if (xpath == null)
            {
                return null;
            }

            string tmpxpath = (xpath).Replace("'", "/");
            if (!xpath.EndsWith(@"/"))
            {
                tmpxpath = @"/" + tmpxpath;
            }

            XmlNode xn = xd.DocumentElement;
            try
            {
                XmlNode xn1 = xn.SelectSingleNode(tmpxpath);
                return xn1;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 查询多个节点列表，并返回
        /// </summary>
        /// <param name="xn">节点上下文</param>
        /// <param name="xpath">节点路径</param>
        /// <returns></returns>
        private static XmlNodeList SelectNodes(XmlNode xn, string xpath)
        {
            if (xn == null)
                return null;

            try
            {
                return xn.SelectNodes(xpath);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 查询单个节点，并返回
        /// </summary>
        /// <param name="xn">节点上下文</param>
        /// <param name="xpath">节点路径</param>
        /// <returns></returns>
        private static XmlNode SelectSingleNode(XmlNode xn, string xpath)
        {
            if (xn == null)
                return null;

            try
            {
                XmlNode xn1 = xn.SelectSingleNode(xpath);
                return xn1;
            }
            catch
            {
                return null;
            }
        }

        public static string GetConfigInTime(string configFilePath, string sectionGroup, string section, string configKey)
        {
            string filename = configFilePath;
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.Load(filename);
            bool sectionFind = false;
            //查找，是否存在sectionGroup
            XmlNodeList sectionGroupList = SelectNodes(xDoc, "/configuration/configSections/sectionGroup");
            XmlNode sectionGroupNode = null;
            foreach (XmlNode node in sectionGroupList)
            {
                if (node.Attributes["name"].Value.ToLower() == sectionGroup.ToLower())
                {
                    sectionGroupNode = node; sectionFind = true;
                    break;
                }
            }
            if (!sectionFind)
            {
                return null;
            }
            //再找，是否存在section
            sectionFind = false;
            sectionGroupList = SelectNodes(sectionGroupNode, "section");
            foreach (XmlNode node in sectionGroupList)
            {
                if (node.Attributes["name"].Value.ToLower() == section.ToLower())
                {
                    sectionFind = true; break;
                }
            }
            if (!sectionFind)
            {
                return null;
            }

            ////再找，是否存在sectionGroup节点
            XmlNode sectionGroupNode1 = SelectSingleNode(xDoc, "/configuration/" + sectionGroup);
            if (sectionGroupNode1 == null)
            {
                return null;
            }

            ////再找，是否存在section节点
            XmlNode sectionNode1 = SelectSingleNode(sectionGroupNode1, section);
            if (sectionNode1 == null)
            {
                return null;
            }
            ////再找，是否存在该key
            sectionFind = false;
            XmlNodeList configNodeList = SelectNodes(sectionNode1, "add");
            foreach (XmlNode node in configNodeList)
            {
                if (node.Attributes["key"].Value.ToLower() == configKey.ToLower())
                {
                    sectionFind = true;
                    return node.Attributes["value"].Value.ToString();
                }
            }
            return null;
        }

        //获取配置信息
        public static string GetConfigInTime(string sectionGroup, string section, string configKey)
        {
            ////读取数据
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            return GetConfigInTime(config.FilePath, sectionGroup, section, configKey);
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <param name="sectionGroup">sectionGroup</param>
        /// <param name="section">section</param>
        /// <param name="configKey">key</param>
        /// <returns>value 未找到时，返回 空字符串值 ""</returns>
        public static string GetConfig(string sectionGroup, string section, string configKey)
        {
            string sectionName = sectionGroup + "/" + section;

            object inMemoryConfig = ConfigurationManager.GetSection(sectionName);
            //如果不存在，则新增一个默认配置节（为了能被修改）
            if (inMemoryConfig == null)
            {
                if (AllowChangeConfig)
                {
                    SaveConfig(sectionGroup, section, configKey, "");
                }
                else
                    return "";
            }
            return GetConfig(sectionName, configKey);
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <param name="sectionName">sectionGroup/section</param>
        /// <param name="configKey">key</param>
        /// <returns>value 未找到时，返回 空字符串值 ""</returns>
        private static string GetConfig(string sectionName, string configKey)
        {
            ////读取数据
            if (string.IsNullOrEmpty(sectionName))
                return "";
            if (!AllowChangeConfig)
            {
                NameValueCollection nav = (NameValueCollection)ConfigurationManager.GetSection(sectionName);
                if (nav != null)
                    return nav[configKey];
                else 
                    return "";
            }
            else
            {
                string[] sepStr = sectionName.Split('/');
                string sectionGroup = sepStr[0];
                string section = sepStr[1];
                return GetConfigInTime(sectionGroup, section, configKey);
            }
        }
        #region 数据库部分的配置信息
        /// <summary>
        /// 返回数据库连接字串
        /// </summary>
        public static string ConnString
        {
            get
            {
                if (DbType.Equals(DbTypeEnum.Access))
                {
                    return Access_Conn;
                }
                else if (DbType.Equals(DbTypeEnum.SqlServerCe))
                {
                    return SqlServerCe_Conn;
                }
                else
                {
                    return SqlServer_Conn;
                }
            }
        }

        /// <summary>
        /// 返回数据库类型
        /// </summary>
        public static DbTypeEnum DbType
        {
            get
            {
                string config = GetConfig("DbType_settings/DbType", "WhichDbType");
                if (config == null)
                    return DbTypeEnum.SqlServer;

                switch (config.ToLower().Trim())
                {
                    case "access": return DbTypeEnum.Access;
                    case "sqlservercename": return DbTypeEnum.SqlServerCe;
                    default: return DbTypeEnum.SqlServer;
                }
            }
        }

        //取得当前执行程序路径
        public static string CurrentDomainDirectory
        {
            get
            {
                string str = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                if (!str.EndsWith(@"/"))
                {
                    str += @"/";
                }

                return str;
            }
        }
        /// <summary>
        /// Access数据源
        /// </summary>
        public static string AccessDataSource
        {
            get
            {
                string path = GetConfig("Access_settings/access", "DataFile");
                string getFromBaseDir = GetConfig("Access_settings/access", "GetFromBaseDir");
                if (getFromBaseDir.ToLower().Trim() == "true")
                    path = CurrentDomainDirectory + path;
                return path;
            }
        }

        /// <summary>
        /// Access数据库连接字串
        /// </summary>
        public static string Access_Conn
        {
            get
            {
                string conn = @"Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Persist Security Info=True;";
                conn += @"Data Source=" + AccessDataSource + ";";
                conn += @"Mode=Share Deny None;Extended Properties="""";Jet OLEDB:Engine Type=5;Jet OLEDB:Database Password=";
                conn += System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("Q0hBTkdFX01F"));//加密密码
                return conn;
            }
        }

        /// <summary>
        /// SQLSERVER数据源
        /// </summary>
        public static string SqlServerCeDataSource
        {
            get
            {
                string path = GetConfig("SqlServerCe_settings/sqlservercename", "DataFile");
                string getFromBaseDir = GetConfig("SqlServerCe_settings/sqlservercename", "GetFromBaseDir");
                if (getFromBaseDir.ToLower().Trim() == "true")
                    path = CurrentDomainDirectory + path;
                return path;
            }
        }

        public static string SqlServerCe_Conn
        {
            get
            {
                string connString = "Data Source=" + SqlServerCeDataSource + ";Password=" + System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("Q0hBTkdFX01F"))+"; Max Database Size=4000;Persist Security Info=False;";
                return connString;
            }
        }
        /// <summary>
        /// SQLSERVER数据库连接字串
        /// </summary>
        public static string SqlServer_Conn
        {
            get
            {
                string DataSource  = GetConfig("MSSQL_settings/mssql", "DataSource");
                string UserID      = GetConfig("MSSQL_settings/mssql", "UserID");
                string Password    = GetConfig("MSSQL_settings/mssql", "Password");
                string Initial     = GetConfig("MSSQL_settings/mssql", "InitialCatalog");

                string conn = "data source=" + DataSource + ";";
                conn += "Initial Catalog=" + Initial + ";";
                conn += "User Id=" + UserID + ";";
                conn += "Password=" + Password + ";";
                if (SqlServer_TimeOut > 0)
                    conn += "Connection Timeout=" + SqlServer_TimeOut + ";";
                return conn;
            }
        }
       
        private static int _SqlServer_TimeOut = 0;
        /// <summary>
        /// SqlServerConnTimeOut
        /// </summary>
        public static int SqlServer_TimeOut
        {
            get { return _SqlServer_TimeOut; }
            set { _SqlServer_TimeOut = value; }
        }
        #endregion

    }
}
