using Renrafen.ToolBox.Tool;
using Top.Api.Request;
using Top.Api.Response;
using LogisticsService;

namespace App.Api.Logistics
{
    /// <summary>
    /// Adapts IAPITaobaoTrade onto the injected ILogisticsService. Each method forwards its request
    /// and userId unchanged and returns the service's response as is, with no checks, retries or
    /// translation.
    /// </summary>
    class TradeApiClient:IAPITaobaoTrade
    {
        private ILogisticsService Impl;

        /// <summary>
        /// The service is stored without a null check, so a null argument only fails, with
        /// NullReferenceException, when a method is first called.
        /// </summary>
        public TradeApiClient(ILogisticsService e)
        {
            Impl = null;
            Impl = e;
        }

        public LogisticsDummySendResponse SendDummy(LogisticsDummySendRequest request, int userId)
        {
            return Impl.SendDummy(request, userId);
        }

        public LogisticsOfflineSendResponse SendOffline(LogisticsOfflineSendRequest request, int userId)
        {
            return Impl.SendOffline(request, userId);
        }

        public LogisticsOnlineSendResponse SendOnline(LogisticsOnlineSendRequest request, int userId)
        {
            return Impl.SendOnline(request, userId);
        }

        public LogisticsOnlineConfirmResponse ConfirmOnline(LogisticsOnlineConfirmRequest request, int userId)
        {
            return Impl.ConfirmOnline(request, userId);
        }

        public TradeMemoUpdateResponse MemoUpdate(TradeMemoUpdateRequest request, int userId)
        {
            return Impl.MemoUpdate(request, userId);
        }

        public TraderateAddResponse RateAdd(TraderateAddRequest request, int userId)
        {
            return Impl.RateAdd(request, userId);
        }

        public TradesSoldGetResponse GetTradesSold(TradesSoldGetRequest request, int userId)
        {
            return Impl.GetTradesSold(request, userId);
        }

        public TradesSoldIncrementGetResponse GetTradesSoldIncrement(TradesSoldIncrementGetRequest request, int userId)
        {
            return Impl.GetTradesSoldIncrement(request, userId);
        }

        /// <summary>
        /// Not an alias of GetTradesSoldIncrement: it takes its own request and response types and
        /// calls a separate service method, so the two cannot be swapped.
        /// </summary>
        public TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(TradesSoldIncrementvGetRequest request, int userId)
        {
            return Impl.GetTradesSoldIncrementv(request, userId);
        }

        public TradeFullinfoGetResponse GetTradeFullinfo(TradeFullinfoGetRequest request, int userId)
        {
            return Impl.GetTradeFullinfo(request, userId);
        }

        public TradeGetResponse GetTrade(TradeGetRequest request, int userId)
        {
            return Impl.GetTrade(request, userId);
        }

        public TraderateListAddResponse RateListAdd(TraderateListAddRequest request, int userId)
        {
            return Impl.RateListAdd(request, userId);
        }

        public LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(LogisticsOrdersDetailGetRequest request, int userId)
        {
            return Impl.GetLogisticsOrdersDetail(request, userId);
        }

        public LogisticsAddressSearchResponse SearchLogisticsAddress(LogisticsAddressSearchRequest request, int userId)
        {
            return Impl.SearchLogisticsAddress(request, userId);
        }


    }
}
