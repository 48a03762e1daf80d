using Renrafen.ToolBox.Common;

namespace ShopEditViews
{
    /// <summary>
    /// 淘宝店铺编辑窗体的控制器（保存经由 ShopPresenters.IShopPresenter.OnSave）
    /// </summary>
    internal interface IAddShopHandler : IPresenterBase
    {
    }
}
