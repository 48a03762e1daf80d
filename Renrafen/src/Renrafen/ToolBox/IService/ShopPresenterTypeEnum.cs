namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// 店铺编辑控制器的类型（与 ShopServiceTypeEnum 同值，按店铺的 Sysid 取）
    /// </summary>
    public enum ShopPresenterTypeEnum
    {
        None = 0,
        ShopPresenter_Taobao = 26,
        ShopPresenter_TB = 1,
        ShopPresenter_Paipai = 2,
        ShopPresenter_Amazon = 5,
        ShopPresenter_Alibaba = 7,
        ShopPresenter_QQ = 8,
        ShopPresenter_JD = 9,
        ShopPresenter_Supplier = 11,
        ShopPresenter_Suning = 12,
        ShopPresenter_VDain = 18,
        ShopPresenter_MLS = 15,
        ShopPresenter_YHD = 10,
        ShopPresenter_YouZ = 22,
        ShopPresenter_Zhe800 = 21,
        ShopPresenter_MGJ = 20,
        ShopPresenter_DD = 13
    }
}
