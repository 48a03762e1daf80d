using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
/// <summary>
/// 物流管理业务类
/// </summary>
/// 
namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// Holds no state. Each method sends the caller's request unchanged through the client for
    /// shopId and returns the response unchanged, so request checks and response error handling
    /// belong to the caller.
    /// </summary>
    class APITaobaoWuliuService : IAPITaobaoWuliuService, IServiceBase
    {
        #region IAPITaobaoWuliuService 成员

        public Top.Api.Response.LogisticsAddressReachableResponse LogisticsAddressReachable(Top.Api.Request.LogisticsAddressReachableRequest request, int shopId)
        {
            // The client is looked up on every call rather than stored, so one instance serves any
            // shop. shopId alone picks which shop the call is made for.
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
         
        }

        public Top.Api.Response.WlbWlborderGetResponse WlbWlborderGet(Top.Api.Request.WlbWlborderGetRequest request, int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

        public Top.Api.Response.WlbOrderCancelResponse WlbOrderCancel(Top.Api.Request.WlbOrderCancelRequest request,int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

        public Top.Api.Response.DeliveryTemplateGetResponse WlbTemplateGet(Top.Api.Request.DeliveryTemplateGetRequest request, int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

        public Top.Api.Response.DeliveryTemplateAddResponse WlbTemplateAdd(Top.Api.Request.DeliveryTemplateAddRequest request, int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

        #endregion
    }
}
