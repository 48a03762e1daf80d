using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Business.IView.Shop
{
    interface IShopNewPDDView : IViewBase
    {
        IShopTaobaoPresenter Presenter
        {
            get;
            set;
        }

        void OnSaveSuc();

        void OnSaveFail(ShopViewEntity viewEntity);

        bool ShowViewForAddShop();

        bool ShowViewForEditShop(ShopViewEntity viewEntity);

        /// <summary>
        /// Turn is a read-write flag that the Alibaba and TB shop views do not have.
        /// </summary>
        bool Turn { get; set; }
    }
}
