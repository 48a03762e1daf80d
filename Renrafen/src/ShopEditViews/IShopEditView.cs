using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace ShopEditViews
{
    internal interface IShopEditView : IViewBase
    {
        IAddShopHandler Presenter
        { get; set; }

        void OnSaveSuc();

        void OnSaveFail(ShopViewEntity shop);

        bool ShowViewForAddShop();

        bool ShowViewForEditShop(ShopViewEntity shop);
    }
}
