using System.Collections.Generic;

namespace Renrafen.ToolBox.IService
{
    public delegate void CheckFinished(Dictionary<int, string> shopCheckInfo);

    /// <summary>
    /// 店铺类型
    /// </summary>
    public enum ShopServiceTypeEnum
    {
        /// <summary>
        /// Values are explicit and out of order, so the number identifies each type, not its
        /// position. For example, ShopService_Taobao is 26 and ShopService_TB is 1.
        /// </summary>
        None = 0,
        ShopService_Taobao = 26,
        ShopService_TB = 1,
        ShopService_Paipai = 2,
        ShopService_Amazon = 5, 
        ShopService_Alibaba = 7,
        ShopService_QQ = 8, 
        ShopService_JD = 9,
        ShopService_Supplier = 11,
        ShopService_Suning = 12,
        ShopService_VDain = 18,
        ShopService_MLS = 15,
        ShopService_YHD = 10,
        ShopService_YouZ = 22,
        ShopService_Zhe800=21,
        ShopService_MGJ = 20,
        ShopService_DD=13
    }
}
