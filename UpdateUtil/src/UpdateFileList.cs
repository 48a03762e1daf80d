using System;
using System.Xml;

using Renrafen.CommonUtil;

namespace UpdateUtil
{
    /// <summary>
    /// 升级文件列表信息类
    /// </summary>
    public class UpdateFileList
    {
        private bool needUpdate;
        /// <summary>
        /// 是否需要进行升级，
        /// </summary>
        public bool NeedUpdate
        {
            get { return needUpdate; }
            set { needUpdate = value; }
        }

        private bool mustUpdate;
        /// <summary>
        /// 升级是否为可选升级
        /// </summary>
        public bool MustUpdate
        {
            get { return mustUpdate; }
            set { mustUpdate = value; }
        }

        private string latestVersion;
        /// <summary>
        /// 最新版本号
        /// </summary>
        public string LatestVersion
        {
            get { return latestVersion; }
            set { latestVersion = value; }
        }

        /// <summary>
        /// 最新版本描述
        /// </summary>
        public string LatestVersionDesc { get; set; }

        private System.Collections.IList updateFiles;
        /// <summary>
        /// 升级文件列表
        /// </summary>
        public System.Collections.IList UpdateFiles
        {
            get { return updateFiles; }
            set { updateFiles = value; }
        }

        public UpdateFileList()
        {
            LoadUpdateFileList();
        }

        private void LoadUpdateFileList()
        {
            string updateFileListFullFile = UpdateConfig.StartPath + "temp\\UpdateFileList.xml";

            //目前仅仅判断是否需要相关升级，作相应操作

            if (System.IO.File.Exists(updateFileListFullFile))
            {
                XmlConfigUtil configUtil = new XmlConfigUtil(updateFileListFullFile);

                string needUpdateStr = configUtil.GetXmlConfig("needUpdate");

                if (string.IsNullOrEmpty(needUpdateStr))
                {

                    needUpdateStr = "false";
                }

                string mustUpdateStr = configUtil.GetXmlConfig("mustUpdate");

                if (string.IsNullOrEmpty(mustUpdateStr))
                {

                    mustUpdateStr = "false";
                }

                //判断是否需要升级
                needUpdate = needUpdateStr.ToLower() == "false" ? false : true;

                //判断需要升级的类型
                mustUpdate = mustUpdateStr.ToLower() == "false" ? false : true;

                //判断版本号255字符，xml支持无限制的字符串
                //设置最新的版本
                latestVersion = configUtil.GetXmlConfig("latestVer");
                LatestVersionDesc = configUtil.GetXmlConfig("latestVersionDesc");

                //新的更新文件名
                XmlNode[] nodes = configUtil.GetSelectedNodes("updatefilelist");

                UpdateFile updateFile = null;

                if (nodes != null && nodes.Length > 0)
                {

                    updateFiles = new System.Collections.ArrayList();

                    for (int i = 0; i < nodes.Length; i++)
                    {

                        updateFile = new UpdateFile();


                        int id = configUtil.GetNodeAttribute(nodes[i], "id") == null ? 0 : Convert.ToInt32(configUtil.GetNodeAttribute(nodes[i], "id"));
                        
                        if (id == 0)
                            continue;

                        updateFile.ID = id;

                        updateFile.Name = configUtil.GetNodeAttribute(nodes[i], "name");

                        updateFile.UuidName = configUtil.GetNodeAttribute(nodes[i],
                                    "uuidName");

                        updateFile.Path = configUtil.GetNodeAttribute(nodes[i],
                                    "path");

                        updateFile.Version = configUtil.GetNodeAttribute(nodes[i],
                                    "version");

                        updateFile.Size = Convert.ToInt32(configUtil.GetNodeAttribute(nodes[i],
                                    "size"));

                        updateFile.Md5 = configUtil.GetNodeAttribute(nodes[i],
                                    "md5");

                        updateFile.NeedReg = Convert.ToInt32(configUtil.GetNodeAttribute(nodes[i],
                                    "needReg"));

                        updateFiles.Add(updateFile);
                    }
                }
            }
            else
            {
                UpdateException ex = new UpdateException("未找到升级文件列表文件");
                throw ex;
            }
        }
    }
}
