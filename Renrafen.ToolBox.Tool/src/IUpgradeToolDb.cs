using System.Collections.Generic;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 工具插件，系统插件的升级
    /// </summary>
    public interface IUpgradeToolDb
    {
        /// <summary>
        /// Each tool passes its own code, connection string and upgrade SQL XML.
        /// </summary>
        void UpvelreVelolDb(string toolCode,string toolConnString,string toolUpgradeSqlXml);

        /// <summary>
        /// 因切换数据库，需要统一处理的问题
        /// </summary>
        void RepaireToolDbSchema(string toolConnString, string toolSqlXml);

        Dictionary<string, string> GetToolSqlXmlDic();
    }
}
