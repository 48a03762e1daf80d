using System.Collections.Generic;
using System.Windows.Forms;

namespace ToolUpgrade
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DbRepairService;
    using Renrafen.ToolBox.DbEntity;
    using Renrafen.ToolBox.Tool;
    using UpgradeService;

    /// <summary>
    /// 更新工具数据库
    /// </summary>
    internal class ToolDbUpgrader : IUpgradeToolDb
    {
        /// <summary>
        /// 所需的操作
        /// </summary>
        private IDbRepairService repairService;

        /// <summary>
        /// 工具数据服务类
        /// </summary>
        private IUpgradeService upgradeService;

        /// <summary>
        /// 保存工具的sqlxml数据
        /// </summary>
        private Dictionary<string, string> toolSqlXmlDic;

        /// <summary>
        /// 初始化<see cref="ToolDbUpgrader"/>类的实例
        /// </summary>
        public ToolDbUpgrader(IDbRepairService service, IUpgradeService toolDataService)
        {
            this.repairService = null;
            this.upgradeService = null;
            this.toolSqlXmlDic = null;
            this.repairService = service;
            this.upgradeService = toolDataService;
            this.toolSqlXmlDic = new Dictionary<string, string>();
        }

        /// <summary>
        /// 升级工具数据库
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="tableNameLabel">表名</param>
        /// <param name="toolCodeLabel">工具编码标签</param>
        public void UpvelreVelolDb(string toolCode, string tableNameLabel, string toolCodeLabel)
        {
            if (string.IsNullOrEmpty(toolCode) || string.IsNullOrEmpty(toolCodeLabel) || string.IsNullOrEmpty(tableNameLabel))
            {
                return;
            }
            Tool_version toolVer = this.upgradeService.GetToolVer(toolCode);
            if (toolVer == null)
            {
                return;
            }
            this.toolSqlXmlDic[toolCode] = toolCodeLabel;
            this.repairService.UpdateToolDb(tableNameLabel, toolCodeLabel, toolVer.Curver, toolVer.Lastver);
        }

        /// <summary>
        /// 修复工具数据库结构
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="tableNameLabel">表名</param>
        public void RepaireToolDbSchema(string toolCode, string tableNameLabel)
        {
            if (string.IsNullOrEmpty(toolCode) || string.IsNullOrEmpty(tableNameLabel))
            {
                return;
            }
            this.repairService.RepaireToolDbSchema(toolCode, tableNameLabel);
        }

        /// <summary>
        /// 获取工具的SqlXml数据
        /// </summary>
        /// <returns>工具的SqlXml数据</returns>
        public Dictionary<string, string> GetToolSqlXmlDic()
        {
            return this.toolSqlXmlDic;
        }
    }
}
