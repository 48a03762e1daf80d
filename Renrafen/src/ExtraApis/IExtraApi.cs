using Renrafen.ToolBox.Common;

namespace ExtraApis
{
    /// <summary>
    /// 淘宝扩展接口服务（由 ShopServiceHost 实现）
    /// </summary>
    internal interface IExtraApi : IServiceBase
    {
    }
}
