using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ShopSortDaos
{
    internal interface IShopSortDao : IDaoBase
    {
        /// <summary>
        /// Same return type as IShopDataService.GetShopSortsByShopId.
        /// </summary>
        IList<Sys_shopSort> GetShopSorts(int shopId);
    }
}
