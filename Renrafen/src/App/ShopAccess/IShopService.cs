namespace App.ShopAccess
{
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using System.Runtime.CompilerServices;

    internal interface IShopService : ShopData2.IShopViewService, IServiceBase
    {
        Sys_shop GetShopBySysIdAndAcount(string mainAccount);
    }
}
