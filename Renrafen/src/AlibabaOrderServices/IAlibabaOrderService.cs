using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.Common;

namespace AlibabaOrderServices
{
    /// <summary>
    /// Each call pairs an Alibaba API request with the shopId of the shop it is made for. Callers
    /// pass both, and the request alone does not name the shop.
    /// </summary>
    internal interface IAlibabaOrderService : IServiceBase
    {
        TradeOrderDetailGetResponse GetTradeOrderDetailNew(TradeOrderDetailGetRequest request, int shopId);

        TradeOrderListGetResponse GetTradeOrderListNew(TradeOrderListGetRequest request, int shopId);

        /// <summary>
        /// The old list call has its own request and response types. Results from it and from
        /// GetTradeOrderListNew cannot be swapped.
        /// </summary>
        OldTradeOrderListGetResponse GetTradeOrderListOld(OldTradeOrderListGetRequest request, int shopId);

        TradeOrderBatchRateResponse TradeOrderBatchRate(TradeOrderBatchRateRequest request, int shopId);

        TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(TradeFreightSendGoodsAddressListGetRequest request, int shopId);

        LogisticsTraceGetResponse GetLogisticsTrace(LogisticsTraceGetRequest request, int shopId);

        LogisticsOfflineSendResponse SendLogisticsOffline(LogisticsOfflineSendRequest request, int shopId);

        LogisticsCompaniesGetResponse GetLogisticsCompanies(LogisticsCompaniesGetRequest request, int shopId);

        /// <summary>
        /// Despite the Virtual name, this method takes and returns the LogisticsDummySend types.
        /// </summary>
        LogisticsDummySendResponse SendLogisticsVirtual(LogisticsDummySendRequest request, int shopId);

        LogisticsOrdersGetResponse GetLogisticsOrders(LogisticsOrdersGetRequest request, int shopId);
    }
}
