using Renrafen.ToolBox.Common;
using Top.Api.Request;
using Top.Api.Response;

namespace LogisticsServices
{
    /// <summary>
    /// These are Top API logistics calls. As with the Alibaba service, every request is paired with
    /// a shopId.
    /// </summary>
    internal interface ILogisticsService : IServiceBase
    {
        LogisticsAddressReachableResponse LogisticsAddressReachable(LogisticsAddressReachableRequest request, int shopId);

        WlbWlborderGetResponse WlbWlborderGet(WlbWlborderGetRequest request, int shopId);

        WlbOrderCancelResponse WlbOrderCancel(WlbOrderCancelRequest request, int shopId);

        /// <summary>
        /// The template methods use the DeliveryTemplate request and response types under Wlb
        /// names.
        /// </summary>
        DeliveryTemplateGetResponse WlbTemplateGet(DeliveryTemplateGetRequest request, int shopId);

        DeliveryTemplateAddResponse WlbTemplateAdd(DeliveryTemplateAddRequest request, int shopId);
    }
}
