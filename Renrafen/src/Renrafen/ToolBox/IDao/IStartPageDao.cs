using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Business.ViewEntity;

namespace Renrafen.ToolBox.IDao
{
    interface IStartPageDao : IDaoBase
    {
        IList<Tool_productsInfo> GetOtherTools();

        Tool_productsInfo GetToolByCode(string toolCode);

        IList<Tool_SysInfo> GetToolSysInfo(string toolCode);

        Tool_version GetToolVer(string toolCode);

        void UpdateTool(Tool_productsInfo tool);

        IList<Sys_shop> GetShops();

        /// <summary>
        /// Returns view entities rather than DbEntity rows.
        /// </summary>
        IList<ToolTipViewEntity> GetToolTips();

        Sys_shop GetShopById(int shopId);

        void DeleteShop(int shopId);
    }
}
