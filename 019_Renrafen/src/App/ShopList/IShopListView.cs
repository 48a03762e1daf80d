namespace App.ShopList
{
    using Core2.ToolBox;
    using Renrafen.ToolBox.Common;
    using Core2.ToolBox.ViewEntity;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IShopListView : IViewBase
    {
        void DisplayShops(IList<ShopViewEntity> shops);
        ShopSetPresenter.IShopSetPresenter Presenter { get; set; }
    }
}
