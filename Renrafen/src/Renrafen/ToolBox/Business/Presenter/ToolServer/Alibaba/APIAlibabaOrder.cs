using Alibaba.Api;
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.Business.IService.ToolServer.Alibaba;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Alibaba
{
    /// <summary>
    /// Thin pass-through: each method hands the request and shop id unchanged to the order service
    /// and returns its response as is, with no checks, retries or caching here.
    /// </summary>
    class APIAlibabaOrder : IAPIAlibabaOrder
    {
        /// <summary>
        /// 1688服务
        /// </summary>
        private IAPIAlibabaOrderService _aPIAlibabaOrderService = null;

        /// <summary>
        /// The service is stored without a null check, so a null one fails on the first forwarded
        /// call rather than here.
        /// </summary>
        public APIAlibabaOrder(IAPIAlibabaOrderService aPIAlibabaOrderService)
        {
            _aPIAlibabaOrderService = aPIAlibabaOrderService;
        }


        public TradeOrderDetailGetResponse GetTradeOrderDetailNew(TradeOrderDetailGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeOrderDetailNew(request,shopId);
        }

        public TradeOrderListGetResponse GetTradeOrderListNew(TradeOrderListGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeOrderListNew(request,shopId);
        }

        /// <summary>
        /// The old order-list request has its own service method, separate from the new one.
        /// </summary>
        public OldTradeOrderListGetResponse GetTradeOrderListOld(OldTradeOrderListGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeOrderListOld(request,shopId);
        }

        public TradeOrderBatchRateResponse TradeOrderBatchRate(TradeOrderBatchRateRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.TradeOrderBatchRate(request,shopId);
        }

        public TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(TradeFreightSendGoodsAddressListGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetTradeFreightSendGoodsAddressList(request,shopId);
        }

        public LogisticsTraceGetResponse GetLogisticsTrace(LogisticsTraceGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetLogisticsTrace(request,shopId);
        }

        public LogisticsOfflineSendResponse SendLogisticsOffline(LogisticsOfflineSendRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.SendLogisticsOffline(request,shopId);
        }

        public LogisticsCompaniesGetResponse GetLogisticsCompanies(LogisticsCompaniesGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetLogisticsCompanies(request,shopId);
        }

        public LogisticsDummySendResponse SendLogisticsVirtual(LogisticsDummySendRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.SendLogisticsVirtual(request,shopId);
        }

        public LogisticsOrdersGetResponse GetLogisticsOrders(LogisticsOrdersGetRequest request, int shopId)
        {
            return _aPIAlibabaOrderService.GetLogisticsOrders(request,shopId);
        }
    }
}
