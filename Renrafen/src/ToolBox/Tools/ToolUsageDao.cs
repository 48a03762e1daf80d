using System;
using System.Collections.Generic;
using System.Text;

namespace ToolBox.Tools
{
    internal partial class ToolUsageDao : ConfigAccess.AppConfigBase, ToolUsageData.IToolDao, Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 取得未读消息数量
        /// </summary>
        /// <returns></returns>
        public int GetNotReadMsgCount()
        {
            string sql = StringResources.StringTable.GetString(37198);
            return this.CreateSession().GetCount<Renrafen.ToolBox.DbEntity.Sys_msg>(sql, Renrafen.ToolBox.Common.CurrentLoginUser.UserName);
        }

        /// <summary>
        /// 判断是否有任意工具的最近使用信息
        /// </summary>
        /// <returns></returns>
        public bool UseToolEver()
        {
            int count = this.CreateSession().GetCount<Renrafen.ToolBox.DbEntity.Tool_latestUse>(StringResources.StringTable.GetString(24892));

            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据工具代码获取相关工具
        /// </summary>
        /// <param name="toolcode">工具代码</param>
        /// <returns></returns>
        public IList<Renrafen.ToolBox.DbEntity.Tool_rel> GetRelToolsByCode(string toolcode)
        {
            string sql = StringResources.StringTable.GetString(37252);
            return this.CreateSession().GetEntityListByWhere<Renrafen.ToolBox.DbEntity.Tool_rel>(sql, toolcode);
        }

        /// <summary>
        /// 增加工具使用数量
        /// </summary>
        /// <param name="toolcode"></param>
        public void UpdateUseNumer(string toolcode)
        {
            if (string.IsNullOrEmpty(toolcode))
            {
                return;
            }

            Renrafen.ApiClient.Upgrade.UpdateProductUseCountResponse renrafenResponse = Renrafen.ApiClient.Upgrade.UpgradeService.UpdateProductUseCount(Renrafen.ToolBox.Common.CurrentLoginUser.Sequence, toolcode);
            Renrafen.ToolBox.DbEntity.Tool_productsInfo tool = this.GetToolByCode(toolcode);
            if (tool != null)
            {
                if (!renrafenResponse.IsError)
                {
                    tool.Usecount = Renrafen.CommonUtil.DataConvert.ToInt(renrafenResponse.UseCount);
                }
                else
                {
                    tool.Usecount += 1;
                }
                this.CreateSession().UpdateByKey<Renrafen.ToolBox.DbEntity.Tool_productsInfo>(tool);

                //处理本地的最近使用工具
                this.UpdateLatestUse(toolcode);
            }
        }

        /// <summary>
        /// 处理本地的最近使用工具
        /// </summary>
        /// <param name="toolcode"></param>
        private void UpdateLatestUse(string toolcode)
        {
            string sql = StringResources.StringTable.GetString(37280);
            Renrafen.ToolBox.DbEntity.Tool_latestUse latestuse = this.CreateSession().GetFristEntityByWhere<Renrafen.ToolBox.DbEntity.Tool_latestUse>(sql, toolcode);
            if (latestuse == null)
            {
                latestuse = new Renrafen.ToolBox.DbEntity.Tool_latestUse();
                latestuse.Toolcode = toolcode;
                latestuse.Sszgusername = Renrafen.ToolBox.Common.CurrentLoginUser.UserName;
                latestuse.Latestusetime = DateTime.Now;
                this.CreateSession().Insert<Renrafen.ToolBox.DbEntity.Tool_latestUse>(latestuse);
            }
            else
            {
                latestuse.Latestusetime = DateTime.Now;
                this.CreateSession().UpdateByKey<Renrafen.ToolBox.DbEntity.Tool_latestUse>(latestuse);
            }
        }
    }
}
