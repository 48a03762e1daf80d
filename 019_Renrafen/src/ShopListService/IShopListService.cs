using Renrafen.ToolBox.Common;
using Core2.ToolBox.DbEntity;
using Core2.ToolBox.ViewEntity;
using System.Collections.Generic;

namespace ShopListService
{
    internal interface IShopListService : IServiceBase
    {
        IList<Core2.CommonUtil.BeanWithImg> GetSysList();
        IList<Core2.CommonUtil.BeanWithImg> GetSysListBySys(int[] sys);
        IList<ShopViewEntity> GetShops();
        void DelShop(int shopId);
    }
}
