using System;

namespace App.Logistics.Shipping
{
    internal class TradeService : LogisticsService.ILogisticsService, Renrafen.ToolBox.Common.IServiceBase
    {
        global::ShopData.IShopDao shopDao;
        ShopStoreData.IShopStoreDao shopStoreDao;
       
        public TradeService()
            :base()
        {
            shopDao = null;
            shopStoreDao = null;
            shopDao = Renrafen.ToolBox.Common.ObjectGetter.GetDao<global::ShopData.IShopDao>();
            shopStoreDao = Renrafen.ToolBox.Common.ObjectGetter.GetDao<ShopStoreData.IShopStoreDao>();
        }


        public Top.Api.Response.LogisticsDummySendResponse SendDummy(Top.Api.Request.LogisticsDummySendRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.LogisticsDummySendResponse>(request);
        }


        public Top.Api.Response.LogisticsOfflineSendResponse SendOffline(Top.Api.Request.LogisticsOfflineSendRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.LogisticsOfflineSendResponse>(request);
        }


        public Top.Api.Response.LogisticsOnlineSendResponse SendOnline(Top.Api.Request.LogisticsOnlineSendRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.LogisticsOnlineSendResponse>(request);
        }


        public Top.Api.Response.LogisticsOnlineConfirmResponse ConfirmOnline(Top.Api.Request.LogisticsOnlineConfirmRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.LogisticsOnlineConfirmResponse>(request);
        }


        public Top.Api.Response.TradeMemoUpdateResponse MemoUpdate(Top.Api.Request.TradeMemoUpdateRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.TradeMemoUpdateResponse>(request);
        }


        public Top.Api.Response.TraderateAddResponse RateAdd(Top.Api.Request.TraderateAddRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.TraderateAddResponse>(request);
        }


        public Top.Api.Response.TradesSoldGetResponse GetTradesSold(Top.Api.Request.TradesSoldGetRequest request, int shopId)
        {
            string url = System.Web.HttpUtility.UrlEncode(StringResources.StringTable.GetString(52974)
                + request.StartCreated + StringResources.StringTable.GetString(988)
                + request.PageNo + StringResources.StringTable.GetString(988)
                + request.PageSize + StringResources.StringTable.GetString(988)
                + request.EndCreated + StringResources.StringTable.GetString(988)
                + request.Fields + StringResources.StringTable.GetString(988)
                + request.Status + StringResources.StringTable.GetString(988)
                + request.Type);

            WriteRequestLog(url, shopId);

            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfoWithOptions(shopId, true, false);

            return client.ExecuteRequest<Top.Api.Response.TradesSoldGetResponse>(request);
        }


        public Top.Api.Response.TradesSoldIncrementGetResponse GetTradesSoldIncrement(Top.Api.Request.TradesSoldIncrementGetRequest request, int shopId)
        {
            string url = System.Web.HttpUtility.UrlEncode(StringResources.StringTable.GetString(53024)
                + request.EndModified + StringResources.StringTable.GetString(988)
                + request.PageNo + StringResources.StringTable.GetString(988)
                + request.PageSize + StringResources.StringTable.GetString(988)
                + request.StartModified + StringResources.StringTable.GetString(988)
                + request.Fields + StringResources.StringTable.GetString(988)
                + request.Status + StringResources.StringTable.GetString(988)
                + request.Type);

            WriteRequestLog(url, shopId);

            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfoWithOptions(shopId, true, false);

            return client.ExecuteRequest<Top.Api.Response.TradesSoldIncrementGetResponse>(request);
        }


        public Top.Api.Response.TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(Top.Api.Request.TradesSoldIncrementvGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfoWithOptions(shopId, true, false);

            return client.ExecuteRequest<Top.Api.Response.TradesSoldIncrementvGetResponse>(request);
        }


        public Top.Api.Response.TradeFullinfoGetResponse GetTradeFullinfo(Top.Api.Request.TradeFullinfoGetRequest request, int shopId)
        {
            string url = System.Web.HttpUtility.UrlEncode(StringResources.StringTable.GetString(53094)
                + request.Tid
                + StringResources.StringTable.GetString(988)
                + request.Fields);

            WriteRequestLog(url, shopId);

            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfoWithOptions(shopId, true, false);

            return client.ExecuteRequest<Top.Api.Response.TradeFullinfoGetResponse>(request);
        }


        public Top.Api.Response.TradeGetResponse GetTrade(Top.Api.Request.TradeGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfoWithOptions(shopId, true, false);

            return client.ExecuteRequest<Top.Api.Response.TradeGetResponse>(request);
        }


        public Top.Api.Response.TraderateListAddResponse RateListAdd(Top.Api.Request.TraderateListAddRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.TraderateListAddResponse>(request);
        }

        public Top.Api.Response.LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(Top.Api.Request.LogisticsOrdersDetailGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.LogisticsOrdersDetailGetResponse>(request);
        }


        public Top.Api.Response.LogisticsAddressSearchResponse SearchLogisticsAddress(Top.Api.Request.LogisticsAddressSearchRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);

            return client.ExecuteRequest<Top.Api.Response.LogisticsAddressSearchResponse>(request);
        }


        void WriteRequestLog(string url, int shopId)
        {
            Renrafen.ToolBox.DbEntity.Sys_shop shop = shopStoreDao.GetShopById(shopId);
            Renrafen.ToolBox.DbEntity.Sys_sysLog log = new Renrafen.ToolBox.DbEntity.Sys_sysLog();
            if (shop != null) { log.Userid = shop.Username; }
            log.Createtime = System.DateTime.Now.ToString(StringResources.StringTable.GetString(18136));
            log.Method = StringResources.StringTable.GetString(53150);
            log.Url = url;

            shopDao.AddNewLog(log);
        }
    }
}
