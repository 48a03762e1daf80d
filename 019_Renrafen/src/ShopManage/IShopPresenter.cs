using Renrafen.ToolBox.Common;

namespace ShopManage
{
    /// <summary>
    /// 拼多多店铺编辑窗体的控制器（操作经由 ShopPresenters.IShopPresenter）
    /// </summary>
    internal interface IShopPresenter : IPresenterBase
    {
    }
}
