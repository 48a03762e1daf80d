using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Business.IView.Shop
{
    interface IShopAlibabaView : IViewBase
    {
        IShopAlibabaPresenter Presenter
        {
            get;
            set;
        }

        void OnSaveSuc();

        void OnSaveFail(ShopViewEntity viewEntity);

        bool ShowViewForAddShop();

        /// <summary>
        /// Editing starts from an existing ShopViewEntity, while adding takes none.
        /// </summary>
        bool ShowViewForEditShop(ShopViewEntity viewEntity);
    }
}
