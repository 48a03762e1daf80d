using System;
using System.Collections.Generic;
using System.Linq;
using ToolData;
using ToolVersions;
using ConfigAccess;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;

namespace ToolVersions
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    class ToolVersionDao : AppConfigBase, IUpgradeDao, IDaoBase
    {
        public Tool_productsInfo GetProduct(string toolCode)
        {
            IList<Tool_productsInfo> lst = this.CreateSession().GetEntityListByWhere<Tool_productsInfo>("Code=?", new object[] { toolCode });
            if(lst==null||lst.Count<=0)
            {
                return null;
            }
            else
            {
                return lst[0];
            }
        }
        /// <summary>
        /// 获取小工具最新版本
        /// </summary>
        public Tool_version GetToolVer(string toolCode)
        {
            IList<Tool_version> lst = this.CreateSession().GetEntityListByWhere<Tool_version>("Toolcode=?", new object[] { toolCode });
            if (lst == null || lst.Count <= 0)
            {
                return null;
            }
            else
            {
                return lst[0];
            }
        }


        /// <summary>
        /// 保存小工具版本信息（用于更新控制）
        /// </summary>
        public void InsertOrUpdateToolVersion(string toolCode, string newVer)
        {
            if (string.IsNullOrEmpty(toolCode))
            {
                return;
            }
            IList<Tool_version> lst = this.CreateSession().GetEntityListByWhere<Tool_version>("Toolcode=?", new object[] { toolCode });
            Tool_version v = null;
            if (lst != null && lst.Count > 0)
            {
                v = lst[0];
            }
            if (v == null)
            {
                v = new Tool_version();
                v.Toolcode = toolCode;
                v.Lastver = "1.0";
                v.Curver = newVer;
                v.Modifytime = DateTime.Now;
                this.CreateSession().Insert<Tool_version>(v);
            }
            else
            {
                v.Lastver = v.Curver;
                v.Curver = newVer;
                v.Modifytime = DateTime.Now;
                this.CreateSession().UpdateByKey<Tool_version>(v);
            }
        }



        /// <summary>
        /// 更新域名
        /// </summary>
        public string UpgradeDomain
        {
            get
            {
                return AppConfig.GetConfig("UpdateHost", "DownloadUrl", "http://kucun.pdd321.com/");
            }
        }
    }
}
