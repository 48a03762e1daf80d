using Renrafen.ToolBox.Common;

namespace ServiceHostBases
{
    /// <summary>
    /// 淘宝商品接口服务（由 ServiceHost 实现）
    /// </summary>
    internal interface ServiceHostBase : IServiceBase
    {
    }
}
