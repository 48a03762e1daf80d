using System;
using System.IO;
using System.Text;

using Renrafen.CommonUtil;


namespace UpdateUtil
{
    #region  配置信息工具类

    /// <summary>
    ///配置文件信息工具类
    /// </summary>
    public static class UpdateConfig
    {
        #region 属性


        /// <summary>
        /// 软件公将信息配置文件操作类
        /// </summary>
        private static XmlConfigUtil _config = null;


        /// <summary>
        /// 获取升级包内部文件存放的根路径，用于进行信息配置类的初始化
        /// 是针对内部版本处理的，目前版本采用该策略
        /// </summary>
        private static string startPath = AppConfig.CurrentDomainDirectory;


        /// <summary>
        /// 获取升级包内部文件存放的根路径，用于进行信息配置类的初始化
        /// 是针对外部版本处理的，在将来会采用该策略
        /// </summary>
        public static string StartPath
        {
            get
            {
                if (startPath != null && !startPath.EndsWith("\\"))
                {

                    return startPath + "\\";
                }

                return startPath;
            }
        }
        /// <summary>
        /// 将field设置静态属性并赋默认初始值
        /// </summary>
        private static string filePath = startPath + "updateConfig.xml";

        #endregion

        public static void LoadConfigXml(string updateConfigFile)
        {
            if (updateConfigFile == null)
            {
                throw new Exception("升级信息配置文件名不能为空");
            }

            if (!System.IO.File.Exists(updateConfigFile))
            {
                throw new Exception("指定升级信息配置文件不存在");
            }

            //升级工具内部文件存储路径（和配置文件在同一个路径下）
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(updateConfigFile);
            startPath = fileInfo.DirectoryName;
            filePath = fileInfo.FullName;

            _config = null;

            LoadConfigXml();
        }

        private static void LoadConfigXml()
        {

            if (_config == null)
            {


                if (!System.IO.Directory.Exists(startPath))
                {

                    System.IO.Directory.CreateDirectory(startPath);
                }

                if (!System.IO.File.Exists(filePath))
                {

                    CreateConfigXml(filePath, "", "", "", "");
                }
                //xml配置文件属性变更
                Util.SetFileAttribute(filePath);

                _config = new XmlConfigUtil(filePath);
            }
        }

        private static void CreateConfigXml(string fileName, string proCode, string curVer, string updatefileListUrl, string updatefileUrl)
        {
            string n = "\r\n";
            string t = "\t";
            string t2 = t + t;
            string t3 = t + t + t;

            StringBuilder sb = new StringBuilder();

            System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName, false, Encoding.UTF8);

            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + n);
            sb.Append("<Config>" + n);

            sb.Append(t + "<proCode>" + n);
            if (proCode != null)
            {

                sb.Append(t2 + proCode + n);
            }
            sb.Append(t + "</proCode>" + n);

            sb.Append(t + "<curVer>" + n);
            if (curVer != null)
            {

                sb.Append(t2 + curVer + n);
            }

            sb.Append(t + "</curVer>" + n);

            //--下载升级列表文件，根据不同的升级包分开设置
            sb.Append(t + "<download>" + n);
            sb.Append(t2 + "<updatefileListUrl>" + n);
            if (updatefileListUrl != null)
            {

                sb.Append(t3 + updatefileListUrl + n);
            }

            sb.Append(t2 + "</updatefileListUrl>" + n);

            //--下载升级文件，根据不同的升级包分开设置
            sb.Append(t2 + "<updatefileUrl>" + n);
            if (updatefileUrl != null)
            {

                sb.Append(t3 + updatefileUrl + n);
            }

            sb.Append(t2 + "</updatefileUrl>" + n);
            sb.Append(t + "</download>" + n);

            sb.Append("</Config>" + n + n);

            writer.WriteLine(sb.ToString());
            writer.Close();
        }



        /// <summary>
        /// 根据配置属性项的名称，返回该属性的值
        /// </summary>
        /// <param name="name">配置属性名，可以为该属性的全路径(通过'.'分割)</param>
        /// <returns>配置属性的值</returns>
        public static string GetConfigValue(string name)
        {
            LoadConfigXml();

            string configValue = _config.GetXmlConfig(name);
            if (configValue != null)
            {

                configValue = configValue.TrimEnd('\n', '\t', '\r', ' ').TrimStart('\n', '\t', '\r', ' ');
            }

            return configValue;
        }

        /// <summary>
        /// 根据配置属性项的名称，写入该属性的值
        /// </summary>
        /// <param name="name">配置属性名，可以为该属性的全路径(通过'.'分割)</param>
        /// <param name="configValue">配置属性的值</param>
        public static void SetConfigValue(string name, string configValue)
        {
            LoadConfigXml();

            _config.SaveXmlConfig(name, configValue);
        }

        /// <summary>
        /// 配置属性[curVer]:timeStamp-升级工具使用，更新文件时系统此属性
        /// </summary>
        private static string curVersion;

        /// <summary>
        /// 当前软件的版本
        /// </summary>
        public static string CurVersioin
        {
            get
            {
                //默认版本号
                curVersion = GetConfigValue("curVer");

                if (curVersion == null || curVersion.Trim().Length <= 0)
                {

                    return "0.00";
                }

                return curVersion.Trim();
            }

            set
            {
                //默认版本号
                SetConfigValue("curVer", value);
            }
        }


        /// <summary>
        /// 配置属性[proCode]:内部产品代码
        /// </summary>
        private static string proCode;

        /// <summary>
        /// 获得软件代码
        /// </summary>
        public static string ProCode
        {
            get
            {
                return proCode = GetConfigValue("proCode");
            }

            set
            {
                SetConfigValue("proCode", value);
            }
        }

        private static string downloadUpdatefileListUrl;

        private static string downloadUpdatefileUrl;

        /// <summary>
        /// 获取升级文件列表文件的URL地址
        /// </summary>
        public static string DownloadUpdatefileListUrl
        {
            get
            {
                //优先采用配置的值
                if (!string.IsNullOrEmpty(downloadUpdatefileListUrl))
                {
                    return downloadUpdatefileListUrl;
                }

                //default
                string tmpUrl1 = GetConfigValue("download.updatefileListUrl");
                if (DataDetect.IsValidUrl(tmpUrl1, true))
                {
                    downloadUpdatefileListUrl = tmpUrl1;
                    return downloadUpdatefileListUrl;
                }

                //bakup，github托管

                string tmpUrl2 = GetConfigValue("download.updatefileListUrlBak");
                if (DataDetect.IsValidUrl(tmpUrl2, true))
                {
                    downloadUpdatefileListUrl = tmpUrl2;
                    return downloadUpdatefileListUrl;
                }

                //因为是原生程序访问，UrlExists，总认为地址不可访问（以为无效的）
                //所以，这里加上了有效的URL优先，只要有值就进行返回（这个是原有策略，不改动之）
                if (!string.IsNullOrEmpty(tmpUrl1))
                {
                    downloadUpdatefileListUrl = tmpUrl1;
                    return downloadUpdatefileListUrl;
                }

                if (!string.IsNullOrEmpty(tmpUrl2))
                {
                    downloadUpdatefileListUrl = tmpUrl2;
                    return downloadUpdatefileListUrl;
                }

                return downloadUpdatefileListUrl;
            }
        }

        /// <summary>
        /// 应用程序版本更新文件下载地址(Download Url for Auto Update)
        /// </summary>
        public static string DownloadUpdatefileUrl
        {
            get
            {

                if (!string.IsNullOrEmpty(downloadUpdatefileUrl))
                {
                    return downloadUpdatefileUrl;
                }

                //default
                string tmpUrl1 = GetConfigValue("download.updatefileUrl");
                if (DataDetect.IsValidUrl(tmpUrl1, true))
                {
                    downloadUpdatefileUrl = tmpUrl1;
                    return downloadUpdatefileUrl;
                }

                //bakup，github托管，注意顺序
                string tmpUrl2 = GetConfigValue("download.updatefileUrlBak");
                if (DataDetect.IsValidUrl(tmpUrl2, true))
                {
                    downloadUpdatefileUrl = tmpUrl2;
                    return downloadUpdatefileUrl;
                }

                //因为是原生程序访问，UrlExists，总认为地址不可访问（以为无效的）
                //所以，这里加上了有效的URL优先，只要有值就进行返回（这个是原有策略，不改动之）
                if (!string.IsNullOrEmpty(tmpUrl1))
                {
                    downloadUpdatefileUrl = tmpUrl1;
                    return downloadUpdatefileUrl;
                }

                if (!string.IsNullOrEmpty(tmpUrl2))
                {
                    downloadUpdatefileUrl = tmpUrl2;
                    return downloadUpdatefileUrl;
                }

                return downloadUpdatefileUrl;
            }
        }

    }

    #endregion
}
