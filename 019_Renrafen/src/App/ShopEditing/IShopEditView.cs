namespace App.ShopEditing
{
    using Core2.ApiClient.Api;
    using Renrafen.CommonUtil;
    using Core2.ToolBox.DbEntity;
    using Core2.ToolBox.ViewEntity;
    using System.Runtime.CompilerServices;

    internal interface IShopEditView
    {
        bool ShowViewForAddShop();
        bool ShowViewForEditShop(ShopViewEntity shop);
        void OnSaveFail(ShopViewEntity shop);
        void OnSaveSuc();
        ShopEditPresenter.IShopEditPresenter Presenter { get; set; }
    }
}
