using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace ShopViewServices
{
    internal interface IShopViewService : IServiceBase
    {
        void InserOrUpdateShop(ShopViewEntity shop);
        string CheckShop(ShopViewEntity shop);
    }
}
