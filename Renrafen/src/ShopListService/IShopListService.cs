using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using System.Collections.Generic;

namespace ShopListService
{
    internal interface IShopListService : IServiceBase
    {
        IList<Renrafen.CommonUtil.BeanWithImg> GetSysList();
        IList<Renrafen.CommonUtil.BeanWithImg> GetSysListBySys(int[] sys);
        IList<ShopViewEntity> GetShops();
        void DelShop(int shopId);
    }
}
