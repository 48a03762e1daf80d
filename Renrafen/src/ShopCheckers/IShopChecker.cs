using Renrafen.ToolBox.Common;

namespace ShopCheckers
{
    /// <summary>
    /// 拼多多店铺检查与保存服务
    /// </summary>
    internal interface IShopChecker : IServiceBase
    {
    }
}
