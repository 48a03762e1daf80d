namespace App.ShopEditing
{
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.DbEntity;
    using Renrafen.ToolBox.ViewEntity;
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
