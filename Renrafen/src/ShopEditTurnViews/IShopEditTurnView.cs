using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace ShopEditTurnViews
{
    internal interface IShopEditTurnView : IViewBase
    {
        void OnSaveSuc();

        void OnSaveFail(ShopViewEntity shop);

        bool ShowViewForAddShop();

        bool ShowViewForEditShop(ShopViewEntity shop);

        bool Turn
        { get; set; }

        ShopPresenter.IShopPresenter Presenter
        { get; set; }
    }
}
