using Renrafen.ToolBox.Common;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.IService.ToolServer.Taobao
{
    /// <summary>
    /// Groups the Top.Api Wlb waybill and logistics calls; each takes the request and a shop id and
    /// returns the response type of the same name.
    /// </summary>
    interface IAPITaobaoWuliuNewService : IServiceBase
    {
        /// <summary>
        /// 取消物流订单
        /// </summary>
        WlbWaybillICancelResponse WlbWaybillICancel(WlbWaybillICancelRequest request, int shopId);

        /// <summary>
        /// 淘宝菜鸟物流打印电子面单
        /// </summary>
        WlbWaybillIPrintResponse WlbWaybillIPrint(WlbWaybillIPrintRequest request, int shopId);

        /// <summary>
        /// 查询面单详情
        /// </summary>
        WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(WlbWaybillIQuerydetailRequest request, int shopId);

        /// <summary>
        /// 淘宝菜鸟物流系统订单全量更新
        /// </summary>
        WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(WlbWaybillIFullupdateRequest request, int shopId);

        /// <summary>
        /// 根据订单ID查询物流订单
        /// </summary>
        WlbWaybillIGetResponse WlbWaybillIGet(WlbWaybillIGetRequest request, int shopId);

        /// <summary>
        /// 查询物流订单
        /// </summary>
        WlbWaybillISearchResponse WlbWaybillISearch(WlbWaybillISearchRequest request, int shopId);

        /// <summary>
        /// 物流宝物流更新订单接口
        /// </summary>
        WlbWaybillIProductResponse WlbWaybillIProduct(WlbWaybillIProductRequest request, int shopId);

        /// <summary>
        /// 获取物流公司名称
        /// </summary>
        LogisticsPartnersGetResponse LogisticsPartnersGet(LogisticsPartnersGetRequest request, int shopId);

        /// <summary>
        /// 查询物流分销订单信息
        /// </summary>
        WlbWaybillIDistributeinfoResponse WlbWaybillIDistributeinfo(WlbWaybillIDistributeinfoRequest request, int shopId);

        /// <summary>
        /// 跟踪物流轨迹
        /// </summary>
        LogisticsTraceSearchResponse LogisticsTraceSearch(LogisticsTraceSearchRequest request, int shopId);
    }
}
