namespace ShopManage
{
    /// <summary>
    /// 拼多多店铺编辑窗体的控制器（即 ShopPresenter.IShopPresenter）
    /// </summary>
    internal interface IShopPresenter : ShopPresenter.IShopPresenter
    {
    }
}
