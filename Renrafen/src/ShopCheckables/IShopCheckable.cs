using Renrafen.ToolBox.Common;

namespace ShopCheckables
{
    /// <summary>
    /// 淘宝店铺检查与保存服务
    /// </summary>
    internal interface IShopCheckable : IServiceBase
    {
    }
}
