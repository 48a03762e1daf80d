using Renrafen.ToolBox.Common;
using System.Collections.Generic;
using ShopSortView;
using ShopSync.Views;

namespace ShopSortView
{
    internal interface IShopSortService : IServiceBase
    {
        IList<ShopSortView2> GetShopSortViewEntitys(int shopId);
        IList<ShopSortView2> RefreshAndGetShopSortViewEntitys(int shopId);
    }
}
