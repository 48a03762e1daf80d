namespace Services.Waybill
{
    class WaybillService2 : WaybillService.IWaybillService, Renrafen.ToolBox.Common.IServiceBase
    {

        public Top.Api.Response.WlbWaybillICancelResponse WlbWaybillICancel(Top.Api.Request.WlbWaybillICancelRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.WlbWaybillICancelResponse>(request);


        }

        public Top.Api.Response.WlbWaybillIPrintResponse WlbWaybillIPrint(Top.Api.Request.WlbWaybillIPrintRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.WlbWaybillIPrintResponse>(request);
        }




        public Top.Api.Response.WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(Top.Api.Request.WlbWaybillIQuerydetailRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.WlbWaybillIQuerydetailResponse>(request);
        }

        public Top.Api.Response.WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(Top.Api.Request.WlbWaybillIFullupdateRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.WlbWaybillIFullupdateResponse>(request);
        }

        public Top.Api.Response.WlbWaybillIGetResponse WlbWaybillIGet(Top.Api.Request.WlbWaybillIGetRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.WlbWaybillIGetResponse>(request);
        }



        public Top.Api.Response.WlbWaybillISearchResponse WlbWaybillISearch(Top.Api.Request.WlbWaybillISearchRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.WlbWaybillISearchResponse>(request);
        }

        public Top.Api.Response.WlbWaybillIProductResponse WlbWaybillIProduct(Top.Api.Request.WlbWaybillIProductRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.WlbWaybillIProductResponse>(request);
        }

        public Top.Api.Response.LogisticsPartnersGetResponse LogisticsPartnersGet(Top.Api.Request.LogisticsPartnersGetRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.LogisticsPartnersGetResponse>(request);
        }


        public Top.Api.Response.LogisticsTraceSearchResponse LogisticsTraceSearch(Top.Api.Request.LogisticsTraceSearchRequest request, int pAccId)
        {

            TopApi.TopApiClient api = ShopLookup.ShopLookup2.CreateToolInfo(pAccId);

            return api.ExecuteRequest<Top.Api.Response.LogisticsTraceSearchResponse>(request);
        }
    }
}
