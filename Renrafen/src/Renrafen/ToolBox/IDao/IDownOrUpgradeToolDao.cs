using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
namespace Renrafen.ToolBox.IDao
{
    interface IDownOrUpgradeToolDao : IDaoBase
    {
        Tool_productsInfo GetProduct(string toolCode);

        Tool_version GetToolVer(string toolCode);

        Tool_productsInfo GetToolByCode(string toolCode);

        /// <summary>
        /// curVersion is stored as a string against the tool code.
        /// </summary>
        void InsertOrUpdateToolVersion(string toolCode, string curVersion);

        string UpgradeDomain { get; }
    }
}
