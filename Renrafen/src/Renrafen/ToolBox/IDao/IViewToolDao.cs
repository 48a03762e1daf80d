using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
namespace Renrafen.ToolBox.IDao
{
    interface IViewToolDao : IDaoBase
    {
        Tool_productsInfo GetToolByCode(string toolCode);

        /// <summary>
        /// Returns the tool's product sorts as one string, not a list.
        /// </summary>
        string GetToolProductSorts(string toolCode);
    }
}
