namespace App.ShopAccess
{
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using System.Runtime.CompilerServices;

    internal interface IShopService : ShopViewServices.IShopViewService, IServiceBase
    {
        Sys_shop GetShopBySysIdAndAcount(string mainAccount);
    }
}
