using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml;
using PDDZhuli.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using System.Threading;
using System.Collections;

namespace ShopDbRepair
{
    /// <summary>
    /// 视图层服务层
    /// </summary>
    internal class ToolDbUpdater : DbRepairService.IDbRepairService, Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// 数据库层逻辑对象，所有逻辑都在这个里面实现掉
        /// </summary>
        private App.DbUpdate.IDbUpdateDao _logic;

        /// <summary>
        /// 视图层服务层构造函数
        /// </summary>
        /// <param name="logicObj"></param>
        public ToolDbUpdater(App.DbUpdate.IDbUpdateDao logicObj)
        {
            _logic = null;
            _logic = logicObj;
        }

        /// <summary>
        /// 修复工具数据库架构
        /// </summary>
        /// <param name="dbpath"></param>
        /// <param name="dbxml"></param>
        public void RepaireToolDbSchema(string dbpath, string dbxml)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(dbxml);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//Table");
                if (xmlNodeList == null)
                {
                    return;
                }
                
                IList<string> allowSqlList = new List<string>();
                XmlNodeList childList = null;
                XmlNode childNode = null;
                string sql = "";
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    childList = xmlNodeList[i].ChildNodes;
                    for (int j = 0; j < childList.Count; j++)
                    {
                        childNode = childList[j];
                        if (childNode.Name.ToLower() == "mycreatesql")
                        {
                            sql = childNode.InnerText;
                            if (string.IsNullOrEmpty(sql) 
                                || sql.StartsWith("CREATE TABLE", StringComparison.CurrentCultureIgnoreCase) //非 create table （系统表或表中的索引）
                                || sql.StartsWith("CREATE INDEX", StringComparison.CurrentCultureIgnoreCase) //非 create index （重新设置自增长值等操作）
                                || sql.StartsWith("CREATE UNIQUE INDEX", StringComparison.CurrentCultureIgnoreCase) //非 create index （重新设置自增长值等操作）
                                )
                            {
                                continue;
                            }
                            allowSqlList.Add(sql);
                        }
                    }
                }
                _logic.UpdateToolDbAllowAllSqlFail(dbpath, allowSqlList);
                
            }
            catch (Exception ex)
            {
                Log.WriteLog("修复工具数据库架构出错", ex);
            }
        }

        /// <summary>
        /// 修复数据库架构
        /// </summary>
        /// <param name="pathType">路径类型</param>
        /// <param name="dbxml">所有数据库的xml字符串</param>
        /// <param name="userName">用户名</param>
        /// <param name="version">当前工具最新的数据库版本</param>
        /// <returns></returns>
        public bool UpdateToolDb(string pathType, string dbxml, string userName, string version)
        {
            string coldVersion = "1.0.0.0";
            if (!string.IsNullOrEmpty(version))
            {
                coldVersion = version;
            }
            return _UpdateToolDbByXml(pathType, dbxml, coldVersion);
        }

        /// <summary>
        /// 修复数据库架构
        /// </summary>
        /// <param name="dbxml">所有数据库的xml字符串</param>
        /// <returns></returns>
        public bool UpdateDb(string dbxml, string version)
        {
            string coldVersion = "1.0.0.0";
            if (!string.IsNullOrEmpty(version))
            {
                coldVersion = version;
            }
            return _UpdateDbByXml(coldVersion);
        }
        /// <summary>
        /// 修复拼多多解析相关数据
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="dbxml"></param>
        public void UpdateData(string userName, string dbxml)
        {

            bool firstRunPrCrack = DataConvert.ToBoolean(Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig(Consts.SpecailDbName, Consts.ConfigKeyName, Consts.FirstRunProdCrackFunctionName, "")); if (!firstRunPrCrack)
            {
                IList<ShopViewEntity> shops = GetShopList();
                if (shops.Count > 0)
                {
                    for (int i = shops.Count - 1; i > -1; i--)
                    {
                        if (shops[i].AuthCode == "怕解析到错误数据" || shops[i].SysId == 100)
                        {
                            shops.Remove(shops[i]);
                        }
                    }
                }
                Thread t = new Thread(new ParameterizedThreadStart(threadFindProdCrack));
                t.IsBackground = true;
                t.Start(shops);
                Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig(Consts.SpecailDbName, Consts.ConfigKeyName, Consts.FirstRunProdCrackFunctionName, "true");



            }
        }

        /// <summary>
        /// 异步查找商品sort
        /// </summary>
        /// <param name="obj"></param>
        private void threadFindProdCrack(object obj)
        {
            IList<ShopViewEntity> shops = obj as IList<ShopViewEntity>;
            if (shops != null)
            {
                foreach (ShopViewEntity shop in shops)
                {
                    int shopId = shop.ShopId;
                    if (shopId == 0)
                    {
                        continue;
                    }
                    bool needUpdate = Renrafen.ToolBox.Tool.ToolServer.ShopData.RefreshPddSort(shopId);
                    if (needUpdate)
                    {
                        Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig(Consts.SpecailDbName, Consts.RestPddProdSortFlagName, Renrafen.CommonUtil.DataConvert.ToString(shopId), bool.FalseString);
                    }
                }
            }
            Thread.CurrentThread.Abort();
        }
        /// <summary>
        /// 获取店铺列表
        /// </summary>
        /// <returns></returns>
        private IList<ShopViewEntity> GetShopList()
        {
            IList<ShopViewEntity> shopViewEntities = new List<ShopViewEntity>();
            ShopViewEntity shopViewEntity =null;
                
                IList<Renrafen.ToolBox.DbEntity.Sys_shop> dbshops = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShops();
                for (int i = 0; i < dbshops.Count; i++)
                {
                    shopViewEntity = new ShopViewEntity();
                    shopViewEntity.Acount = dbshops[i].Username;
                    shopViewEntity.AppKey = dbshops[i].Appkey;
                    shopViewEntity.AppSecret = dbshops[i].Appsecret;
                    shopViewEntity.AwsSecret = dbshops[i].Awssecret;
                    if (dbshops[i].Sysid == 5)
                    {
                        if (!string.IsNullOrEmpty(shopViewEntity.AppSecret))
                        {
                            shopViewEntity.AppSecret = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shopViewEntity.AppSecret);
                        }
                        if (!string.IsNullOrEmpty(shopViewEntity.AwsSecret))
                        {
                            shopViewEntity.AwsSecret = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shopViewEntity.AwsSecret);
                        }
                    }
                    shopViewEntity.AuthCode = dbshops[i].Authcode;
                    if (!string.IsNullOrEmpty(shopViewEntity.AuthCode))
                    {
                        shopViewEntity.AuthCode = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shopViewEntity.AuthCode);
                    }
                    shopViewEntity.Remark = dbshops[i].Remark;
                    shopViewEntity.SysId = dbshops[i].Sysid;
                    shopViewEntity.ShopId = dbshops[i].Id;
                    shopViewEntity.ShopName = dbshops[i].Name;
                    shopViewEntity.SsUserName = dbshops[i].Sszgusername;
                    shopViewEntity.SsPwd = dbshops[i].Password;
                    if (!string.IsNullOrEmpty(shopViewEntity.SsPwd))
                    {
                        shopViewEntity.SsPwd = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shopViewEntity.SsPwd);
                    }
                    bool SearchShopIdHasPddTag = dbshops[i].Istmall == 0 ? false : true;
                    shopViewEntity.SysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(dbshops[i].Sysid, SearchShopIdHasPddTag);
                    shopViewEntity.StateInfo = "";

                    shopViewEntities.Add(shopViewEntity);
                }
       
            return shopViewEntities;
        }



        /// <summary>
        /// 修复数据库架构
        /// </summary>
        /// <returns></returns>
        public void RepaireDbSchema()
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(AppConstants.ResourceStrings.ResourceText);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//Table");
                if (xmlNodeList == null)
                {
                    return;
                }

                IList<string> allowSqlList = new List<string>();
                XmlNodeList childList = null;
                XmlNode childNode = null;
                string sql = "";
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    childList = xmlNodeList[i].ChildNodes;
                    for (int j = 0; j < childList.Count; j++)
                    {
                        childNode = childList[j];
                        if (childNode.Name.ToLower() == "mycreatesql")
                        {
                            sql = childNode.InnerText;
                            if (string.IsNullOrEmpty(sql)
                                || sql.Trim().StartsWith("CREATE TABLE", StringComparison.CurrentCultureIgnoreCase) //非 create table （系统表或表中的索引）
                                || sql.Trim().StartsWith("CREATE INDEX", StringComparison.CurrentCultureIgnoreCase) //非 create index （重新设置自增长值等操作）
                                || sql.Trim().StartsWith("CREATE UNIQUE INDEX", StringComparison.CurrentCultureIgnoreCase) //非 create index （重新设置自增长值等操作）
                                )
                            {
                                continue;
                            }
                            allowSqlList.Add(sql);
                        }
                    }
                }
                _logic.UpdateDbAllowAllSqlFail(allowSqlList);

            }
            catch (Exception ex)
            {
                Log.WriteLog("修复数据库架构出错", ex);
            }
        }

        /// <summary>
        /// 生成数据库
        /// </summary>
        /// <param name="dbxml">dbstruct xml</param>
        /// <param name="version">指定要涉及到版本</param>
        /// <returns></returns>
        private bool _UpdateToolDbByXml(string pathType, string dbxml, string version)
        {
            bool result = true;

            try
            {
                #region

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(dbxml);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//Table");
                if (xmlNodeList == null)
                {
                    return true;
                }
                //要执行的sql
                IList<string> lstSql = new List<string>();
                //要强制执行的sql
                Dictionary<string, bool> lstForceSql = new Dictionary<string, bool>();

                XmlNodeList childList = null;
                XmlNode childNode = null;
                string sql = "";

                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    string myVersion = xmlNodeList[i].Attributes["Version"].Value;
                    //判断是否符合版本
                    if (!_VerisonBe(myVersion, version))
                    {
                        //如果只传版本100 执行sql语句大于100的
                        continue;
                    }

                    childList = xmlNodeList[i].ChildNodes;
                    for (int j = 0; j < childList.Count; j++)
                    {
                        childNode = childList[j];
                        if (childNode.Name.ToLower() != "mycreatesql")
                        {
                            continue;
                        }
                        sql = childNode.InnerText;
                        if (string.IsNullOrEmpty(sql))
                        {
                            continue;
                        }
                        sql = sql.Trim();
                        lstSql.Add(sql);
                        XmlAttribute isForceAttr = childNode.Attributes["isforce"];
                        if (isForceAttr != null && isForceAttr.Value.ToLower() == "true")
                        {
                            lstForceSql[sql] = true;
                        }
                    }
                }


                _logic.UpdateToolDb(pathType, lstSql, lstForceSql);
                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteLog("生成数据库出错。", ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 生成数据库
        /// </summary>
        /// <param name="version">指定要涉及到版本</param>
        private bool _UpdateDbByXml(string version)
        {
            bool result = true;

            try
            {
                #region

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(AppConstants.ResourceStrings.ResourceText);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//Table");
                if (xmlNodeList == null)
                {
                    return true;
                }
                //要执行的sql
                IList<string> lstSql = new List<string>();
                //要强制执行的sql
                Dictionary<string, bool> lstForceSql = new Dictionary<string, bool>();

                XmlNodeList childList = null;
                XmlNode childNode = null;
                string sql = "";

                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    string myVersion = xmlNodeList[i].Attributes["Version"].Value;
                    //判断是否符合版本
                    if (!_VerisonBe(myVersion, version))
                    {
                        //如果只传版本100 执行sql语句大于100的
                        continue;
                    }

                    childList = xmlNodeList[i].ChildNodes;
                    for (int j = 0; j < childList.Count; j++)
                    {
                        childNode = childList[j];
                        if (childNode.Name.ToLower() != "mycreatesql")
                        {
                            continue;
                        }
                        sql = childNode.InnerText;
                        if (string.IsNullOrEmpty(sql))
                        {
                            continue;
                        }
                        sql = sql.Trim();
                        lstSql.Add(sql);
                        XmlAttribute isForceAttr = childNode.Attributes["isforce"];
                        if (isForceAttr != null && isForceAttr.Value.ToLower() == "true")
                        {
                            lstForceSql[sql] = true;
                        }
                    }
                }


                _logic.UpdateDb(lstSql, lstForceSql);
                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteLog("生成数据库出错。", ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 判断指定版本是否大于participleVersion
        /// </summary>
        /// <param name="myVersion"></param>
        /// <param name="participleVersion"></param>
        /// <returns></returns>
        private bool _VerisonBe(string myVersion, string participleVersion)
        {
            if (participleVersion == null || participleVersion.Trim().Length <= 0)
            {
                participleVersion = "0.0.0.0";
            }
            if (myVersion == null || myVersion.Trim().Length <= 0)
            {
                myVersion = "0.0.0.0";
            }
            string[] parVersions = myVersion.Split('.');
            string[] parVersions2 = participleVersion.Split('.');
            int len1 = parVersions.Length;
            int len2 = parVersions2.Length;
            if (len1 > len2)
                parVersions2 = _GetNewVersion(parVersions2, len1);
            else if (len1 < len2)
                parVersions = _GetNewVersion(parVersions, len2);

            for (int i = 0; i < parVersions.Length; i++)
            {
                if (DataConvert.ToInt(parVersions[i]) > DataConvert.ToInt(parVersions2[i]))
                    return true;
                if (DataConvert.ToInt(parVersions[i]) < DataConvert.ToInt(parVersions2[i]))
                    return false;
            }

            return false;
        }

        /// <summary>
        /// 获取新版本信息
        /// </summary>
        /// <param name="versions"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private string[] _GetNewVersion(string[] versions, int num)
        {
            string[] newVersions = new string[num];
            for (int i = 0; i < newVersions.Length; i++)
            {
                if (i < versions.Length)
                    newVersions[i] = versions[i];
                else
                    newVersions[i] = "0";
            }
            return newVersions;
        }
    }
}
