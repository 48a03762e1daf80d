using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;

namespace ShopPresenters
{
    internal interface IShopPresenter : IPresenterBase
    {
        bool EditShop(Sys_shop shop);

        bool AddShop();

        bool EditNewPDDShop(Sys_shop shop);

        bool EditOldPDDShop(Sys_shop shop);

        bool AddNewPddShop();

        /// <summary>
        /// OnSave takes a ShopViewEntity, while the Edit methods take Sys_shop entities.
        /// </summary>
        void OnSave(ShopViewEntity shop);

        bool RefreshPDDCookieNoCode(Sys_shop shop);
    }
}
