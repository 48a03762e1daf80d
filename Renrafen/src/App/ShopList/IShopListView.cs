namespace App.ShopList
{
    using Renrafen.ToolBox;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.ViewEntity;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IShopListView : IViewBase
    {
        void DisplayShops(IList<ShopViewEntity> shops);
        ShopSetPresenter.IShopSetPresenter Presenter { get; set; }
    }
}
