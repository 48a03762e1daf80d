using System.Runtime.CompilerServices;
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using AlibabaClient;
using AlibabaOrderServices;
using Clients;
using Renrafen.ToolBox.Common;

namespace AlibabaApiServices
{
    /// <summary>
    /// Each method is a pass-through: it builds a client for the given shop and sends the request
    /// unchanged, returning the response type that matches the request. No client is kept between
    /// calls, so every call creates a new one from shopId. Two calls for different shops never
    /// share a client.
    /// </summary>
    internal class AlibabaTradeOrderService : IAlibabaOrderService, IServiceBase
    {
        /// <summary>
        /// NoInlining stops the JIT from folding these one-line methods into their callers, so each
        /// call keeps its own stack frame under this method's name. The same attribute is on every
        /// method here and should stay consistent if one is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public TradeOrderDetailGetResponse GetTradeOrderDetailNew(TradeOrderDetailGetRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<TradeOrderDetailGetResponse>(request);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public TradeOrderListGetResponse GetTradeOrderListNew(TradeOrderListGetRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<TradeOrderListGetResponse>(request);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public OldTradeOrderListGetResponse GetTradeOrderListOld(OldTradeOrderListGetRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OldTradeOrderListGetResponse>(request);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public TradeOrderBatchRateResponse TradeOrderBatchRate(TradeOrderBatchRateRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<TradeOrderBatchRateResponse>(request);
        }


        [MethodImpl(MethodImplOptions.NoInlining)] public TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(TradeFreightSendGoodsAddressListGetRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<TradeFreightSendGoodsAddressListGetResponse>(request);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public LogisticsTraceGetResponse GetLogisticsTrace(LogisticsTraceGetRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<LogisticsTraceGetResponse>(request);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public LogisticsOfflineSendResponse SendLogisticsOffline(LogisticsOfflineSendRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<LogisticsOfflineSendResponse>(request);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public LogisticsCompaniesGetResponse GetLogisticsCompanies(LogisticsCompaniesGetRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<LogisticsCompaniesGetResponse>(request);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public LogisticsDummySendResponse SendLogisticsVirtual(LogisticsDummySendRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<LogisticsDummySendResponse>(request);
        }
        [MethodImpl(MethodImplOptions.NoInlining)] public LogisticsOrdersGetResponse GetLogisticsOrders(LogisticsOrdersGetRequest request, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<LogisticsOrdersGetResponse>(request);
        }
    }
}
