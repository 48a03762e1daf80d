using DevExpress.XtraEditors.Internal;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.DataUtil;
using ShopListService;
using ShopStoreData;
using ShopViewServices;
using AlibabaOrderServices;
using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace AlibabaOrderAdapter
{
    class AlibabaOrderGateway : IAPIAlibabaOrder
    {
        private IAlibabaOrderService orderService;

        public AlibabaOrderGateway(IAlibabaOrderService service)
        {
            this.orderService = null;
            this.orderService = service;
        }

        public TradeOrderDetailGetResponse GetTradeOrderDetailNew(TradeOrderDetailGetRequest request, int shopId)
        {
            return orderService.GetTradeOrderDetailNew(request, shopId);
        }

        public TradeOrderListGetResponse GetTradeOrderListNew(TradeOrderListGetRequest request, int shopId)
        {
            return orderService.GetTradeOrderListNew(request, shopId);
        }

        public OldTradeOrderListGetResponse GetTradeOrderListOld(OldTradeOrderListGetRequest request, int shopId)
        {
            return orderService.GetTradeOrderListOld(request, shopId);
        }

        public TradeOrderBatchRateResponse TradeOrderBatchRate(TradeOrderBatchRateRequest request, int shopId)
        {
            return orderService.TradeOrderBatchRate(request, shopId);
        }

        public TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(TradeFreightSendGoodsAddressListGetRequest request, int shopId)
        {
            return orderService.GetTradeFreightSendGoodsAddressList(request, shopId);
        }

        public LogisticsTraceGetResponse GetLogisticsTrace(LogisticsTraceGetRequest request, int shopId)
        {
            return orderService.GetLogisticsTrace(request, shopId);
        }

        public LogisticsOfflineSendResponse SendLogisticsOffline(LogisticsOfflineSendRequest request, int shopId)
        {
            return orderService.SendLogisticsOffline(request, shopId);
        }

        public LogisticsCompaniesGetResponse GetLogisticsCompanies(LogisticsCompaniesGetRequest request, int shopId)
        {
            return orderService.GetLogisticsCompanies(request, shopId);
        }

        public LogisticsDummySendResponse SendLogisticsVirtual(LogisticsDummySendRequest request, int shopId)
        {
            return orderService.SendLogisticsVirtual(request, shopId);
        }

        public LogisticsOrdersGetResponse GetLogisticsOrders(LogisticsOrdersGetRequest request, int shopId)
        {
            return orderService.GetLogisticsOrders(request, shopId);
        }
    }
}
