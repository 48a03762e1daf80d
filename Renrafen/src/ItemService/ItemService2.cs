namespace ItemService
{
    /// <summary>
    /// 淘宝商品接口：以店铺的授权调用淘宝开放平台
    /// </summary>
    internal class ItemService2 : ItemService.IItemService, Renrafen.ToolBox.Common.IServiceBase
    {
        public Top.Api.Response.ItemCsellerAddResponse ItemCsellerAdd(Top.Api.Request.ItemCsellerAddRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemCsellerAddResponse>(req);
        }

        public Top.Api.Response.ItemSellerGetResponse ItemSellerGet(Top.Api.Request.ItemSellerGetRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemSellerGetResponse>(req);
        }

        public Top.Api.Response.ItemsSellerListGetResponse ItemSellerListGet(Top.Api.Request.ItemsSellerListGetRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemsSellerListGetResponse>(req);
        }

        public Top.Api.Response.ItemUpdateListingResponse Listing(Top.Api.Request.ItemUpdateListingRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemUpdateListingResponse>(req);
        }

        public Top.Api.Response.ItemUpdateDelistingResponse Delisting(Top.Api.Request.ItemUpdateDelistingRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemUpdateDelistingResponse>(req);
        }

        public Top.Api.Response.ItemDeleteResponse Delete(Top.Api.Request.ItemDeleteRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemDeleteResponse>(req);
        }

        public Top.Api.Response.ItemAddResponse Add(Top.Api.Request.ItemAddRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemAddResponse>(req);
        }

        public Top.Api.Response.ItemUpdateResponse Update(Top.Api.Request.ItemUpdateRequest req, int shopId, bool needR2Right, bool needW2Right)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfoWithOptions(shopId, needR2Right, needW2Right);
            return client.ExecuteRequest<Top.Api.Response.ItemUpdateResponse>(req);
        }

        public Top.Api.Response.ItemImgUploadResponse UploadImg(Top.Api.Request.ItemImgUploadRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemImgUploadResponse>(req);
        }

        public Top.Api.Response.ItemImgDeleteResponse DeleteImg(Top.Api.Request.ItemImgDeleteRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemImgDeleteResponse>(req);
        }

        public Top.Api.Response.ItemPropimgDeleteResponse DeletePropImg(Top.Api.Request.ItemPropimgDeleteRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemPropimgDeleteResponse>(req);
        }

        public Top.Api.Response.ItemPropimgUploadResponse UploadPropImg(Top.Api.Request.ItemPropimgUploadRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemPropimgUploadResponse>(req);
        }

        public Top.Api.Response.ItemsInventoryGetResponse GetInventoryItemList(Top.Api.Request.ItemsInventoryGetRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemsInventoryGetResponse>(req);
        }

        public Top.Api.Response.ItemsOnsaleGetResponse GetOnsaleItemList(Top.Api.Request.ItemsOnsaleGetRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemsOnsaleGetResponse>(req);
        }

        public Top.Api.Response.ItemSkuDeleteResponse DeleteItemSku(Top.Api.Request.ItemSkuDeleteRequest req, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.ItemSkuDeleteResponse>(req);
        }

        public Top.Api.Response.TmallItemSchemaAddResponse TmallItemSchemaAdd(Top.Api.Request.TmallItemSchemaAddRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallItemSchemaAddResponse>(request);
        }

        public Top.Api.Response.TmallItemAddSchemaGetResponse TmallItemAddSchemaGet(Top.Api.Request.TmallItemAddSchemaGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallItemAddSchemaGetResponse>(request);
        }

        public Top.Api.Response.TmallProductAddSchemaGetResponse TmallProductAddSchemaGet(Top.Api.Request.TmallProductAddSchemaGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallProductAddSchemaGetResponse>(request);
        }

        public Top.Api.Response.TmallProductMatchSchemaGetResponse TmallProductMatchSchemaGet(Top.Api.Request.TmallProductMatchSchemaGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallProductMatchSchemaGetResponse>(request);
        }

        public Top.Api.Response.TmallProductSchemaMatchResponse TmallProductSchemaMatch(Top.Api.Request.TmallProductSchemaMatchRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallProductSchemaMatchResponse>(request);
        }

        public Top.Api.Response.TmallProductSchemaAddResponse TmallProductSchemaAdd(Top.Api.Request.TmallProductSchemaAddRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallProductSchemaAddResponse>(request);
        }

        public Top.Api.Response.TmallProductUpdateSchemaGetResponse TmallProductUpdateSchemaGet(Top.Api.Request.TmallProductUpdateSchemaGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallProductUpdateSchemaGetResponse>(request);
        }

        public Top.Api.Response.TmallProductSchemaUpdateResponse TmallProductSchemaUpdate(Top.Api.Request.TmallProductSchemaUpdateRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallProductSchemaUpdateResponse>(request);
        }

        public Top.Api.Response.TmallItemSchemaUpdateResponse TmallItemSchemaUpdate(Top.Api.Request.TmallItemSchemaUpdateRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallItemSchemaUpdateResponse>(request);
        }

        public Top.Api.Response.TmallItemUpdateSchemaGetResponse TmallItemUpdateSchemaGet(Top.Api.Request.TmallItemUpdateSchemaGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallItemUpdateSchemaGetResponse>(request);
        }

        public Top.Api.Response.TmallProductSchemaGetResponse TmallProductSchemaGet(Top.Api.Request.TmallProductSchemaGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallProductSchemaGetResponse>(request);
        }

        public Top.Api.Response.TmallItemIncrementUpdateSchemaGetResponse TmallItemIncrementUpdateSchemaGet(Top.Api.Request.TmallItemIncrementUpdateSchemaGetRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallItemIncrementUpdateSchemaGetResponse>(request);
        }

        public Top.Api.Response.TmallItemSchemaIncrementUpdateResponse TmallItemSchemaIncrementUpdate(Top.Api.Request.TmallItemSchemaIncrementUpdateRequest request, int shopId)
        {
            TopApi.TopApiClient client = ShopLookup.ShopLookup2.CreateToolInfo(shopId);
            return client.ExecuteRequest<Top.Api.Response.TmallItemSchemaIncrementUpdateResponse>(request);
        }
    }
}
