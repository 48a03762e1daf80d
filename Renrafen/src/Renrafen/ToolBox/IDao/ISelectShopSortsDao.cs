using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
namespace Renrafen.ToolBox.IDao
{
    interface ISelectShopSortsDao : IDaoBase
    {
        IList<Sys_shopSort> GetShopSorts(int shopId);
    }
}
