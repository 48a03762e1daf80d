using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace ShopData2
{
    internal interface IShopViewService : IServiceBase
    {
        void InserOrUpdateShop(ShopViewEntity shop);
        string CheckShop(ShopViewEntity shop);
    }
}
