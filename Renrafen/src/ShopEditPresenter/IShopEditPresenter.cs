using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ShopEditPresenter
{
    /// <summary>
    /// 微店店铺编辑窗体的控制器：重新授权时编辑店铺
    /// </summary>
    internal interface IShopEditPresenter : IPresenterBase
    {
        bool EditShop(Sys_shop shop);
    }
}
