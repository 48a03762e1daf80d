using Renrafen.ToolBox.Tool;
using WaybillService;
using Top.Api.Request;
using Top.Api.Response;

namespace App.Wuliu.Waybill
{
    internal class TaobaoLogisticsNewTool : IAPITaobaoWuliuNew
    {
        IWaybillService waybillService;

        public TaobaoLogisticsNewTool(IWaybillService service)
        {
            waybillService = null;
            waybillService = service;
        }


        /// <summary>
        /// 电子面单取消
        /// </summary>
        public WlbWaybillICancelResponse WlbWaybillICancel(WlbWaybillICancelRequest request, int shopId)
        {
            return waybillService.WlbWaybillICancel(request, shopId);
        }


        /// <summary>
        /// 电子面单打印
        /// </summary>
        public WlbWaybillIPrintResponse WlbWaybillIPrint(WlbWaybillIPrintRequest request, int shopId)
        {
            return waybillService.WlbWaybillIPrint(request, shopId);
        }


        /// <summary>
        /// 电子面单详情获取
        /// </summary>
        public WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(WlbWaybillIQuerydetailRequest request, int shopId)
        {
            return waybillService.WlbWaybillIQuerydetail(request, shopId);
        }


        /// <summary>
        /// 电子面单更新
        /// </summary>
        public WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(WlbWaybillIFullupdateRequest request, int shopId)
        {
            return waybillService.WlbWaybillIFullUpdate(request, shopId);
        }


        /// <summary>
        /// 电子面单获取
        /// </summary>
        public WlbWaybillIGetResponse WlbWaybillIGet(WlbWaybillIGetRequest request, int shopId)
        {
            return waybillService.WlbWaybillIGet(request, shopId);
        }


        /// <summary>
        /// 电子面单搜索
        /// </summary>
        public WlbWaybillISearchResponse WlbWaybillISearch(WlbWaybillISearchRequest request, int shopId)
        {
            return waybillService.WlbWaybillISearch(request, shopId);
        }


        public WlbWaybillIProductResponse WlbWaybillIProduct(WlbWaybillIProductRequest request, int shopId)
        {
            return waybillService.WlbWaybillIProduct(request, shopId);
        }


        public LogisticsPartnersGetResponse LogisticsPartnersGet(LogisticsPartnersGetRequest request, int shopId)
        {
            return waybillService.LogisticsPartnersGet(request, shopId);
        }


        public LogisticsTraceSearchResponse LogisticsTraceSearch(LogisticsTraceSearchRequest request, int shopId)
        {
            return waybillService.LogisticsTraceSearch(request, shopId);
        }
    }
}
