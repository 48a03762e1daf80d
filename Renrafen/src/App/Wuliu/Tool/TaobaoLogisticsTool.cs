using Renrafen.ToolBox.Tool;
using Top.Api.Request;
using Top.Api.Response;
using LogisticsServices;

namespace App.Wuliu.Tool
{
    internal class TaobaoLogisticsTool : IAPITaobaoWuliu
    {
        ILogisticsService logisticsService;

        public TaobaoLogisticsTool(ILogisticsService service)
        {
            logisticsService = null;
            logisticsService = service;
        }


        public LogisticsAddressReachableResponse LogisticsAddressReachable(LogisticsAddressReachableRequest request, int shopId)
        {
            return logisticsService.LogisticsAddressReachable(request, shopId);
        }


        public WlbWlborderGetResponse WlbWlborderGet(WlbWlborderGetRequest request, int shopId)
        {
            return logisticsService.WlbWlborderGet(request, shopId);
        }


        public WlbOrderCancelResponse WlbOrderCancel(WlbOrderCancelRequest request, int shopId)
        {
            return logisticsService.WlbOrderCancel(request, shopId);
        }


        public DeliveryTemplateGetResponse WlbTemplateGet(DeliveryTemplateGetRequest request, int shopId)
        {
            return logisticsService.WlbTemplateGet(request, shopId);
        }


        public DeliveryTemplateAddResponse WlbTemplateAdd(DeliveryTemplateAddRequest request, int shopId)
        {
            return logisticsService.WlbTemplateAdd(request, shopId);
        }
    }
}
