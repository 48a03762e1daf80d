using Renrafen.ToolBox.Common;

namespace OrderSyncContracts
{
    /// <summary>
    /// 微店店铺检查与保存服务
    /// </summary>
    internal interface IOrderSync : IServiceBase
    {
    }
}
