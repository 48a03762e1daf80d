using Top.Api.Request;
using Top.Api.Response;
using Renrafen.ToolBox.Tool;

namespace ItemApi {
    class ItemApiForwarder : IAPITaobaoItem {
        private ItemService.IItemService itemService;
        public ItemApiForwarder(ItemService.IItemService service) {
            itemService = null;
            itemService = service;
        }

        public ItemUpdateListingResponse Listing(ItemUpdateListingRequest req, int nExecuteCount)
        {
            return itemService.Listing(req,nExecuteCount);
        }

        public ItemUpdateDelistingResponse Delisting(ItemUpdateDelistingRequest req, int nExecuteCount)
        {
            return itemService.Delisting(req, nExecuteCount);
        }
        public ItemDeleteResponse Delete(ItemDeleteRequest req, int nExecuteCount)
        {
            return itemService.Delete(req, nExecuteCount);
        }
        public ItemAddResponse Add(ItemAddRequest req, int nExecuteCount)
        {
            return itemService.Add(req, nExecuteCount);
        }
        public ItemUpdateResponse Update(ItemUpdateRequest req, int nExecuteCount, bool bUpdateIfError, bool bUpdateAfterAdd)
        {
            return itemService.Update(req, nExecuteCount, bUpdateIfError, bUpdateAfterAdd);
        }
        public ItemImgUploadResponse UploadImg(ItemImgUploadRequest req, int nExecuteCount)
        {
            return itemService.UploadImg(req, nExecuteCount);
        }
        public ItemImgDeleteResponse DeleteImg(ItemImgDeleteRequest req, int nExecuteCount)
        {
            return itemService.DeleteImg(req, nExecuteCount);
        }
        public ItemPropimgDeleteResponse DeletePropImg(ItemPropimgDeleteRequest req, int nExecuteCount)
        {
            return itemService.DeletePropImg(req, nExecuteCount);
        }
        public ItemPropimgUploadResponse UploadPropImg(ItemPropimgUploadRequest req, int nExecuteCount)
        {
            return itemService.UploadPropImg(req, nExecuteCount);
        }
        public ItemsInventoryGetResponse GetInventoryItemList(ItemsInventoryGetRequest req, int nExecuteCount)
        {
            return itemService.GetInventoryItemList(req, nExecuteCount);
        }
        public ItemsOnsaleGetResponse GetOnsaleItemList(ItemsOnsaleGetRequest req, int nExecuteCount)
        {
            return itemService.GetOnsaleItemList(req, nExecuteCount);
        }
        public ItemSkuDeleteResponse DeleteItemSku(ItemSkuDeleteRequest req, int nExecuteCount)
        {
            return itemService.DeleteItemSku(req, nExecuteCount);

        }
        public TmallItemSchemaAddResponse TmallItemSchemaAdd(TmallItemSchemaAddRequest req, int nExecuteCount)
        {
            return itemService.TmallItemSchemaAdd(req, nExecuteCount);
        }
        public TmallItemAddSchemaGetResponse TmallItemAddSchemaGet(TmallItemAddSchemaGetRequest req, int nExecuteCount)
        {
            return itemService.TmallItemAddSchemaGet(req, nExecuteCount);
        }
        public TmallProductAddSchemaGetResponse TmallProductAddSchemaGet(TmallProductAddSchemaGetRequest req, int nExecuteCount)
        {
            return itemService.TmallProductAddSchemaGet(req, nExecuteCount);
        }
        public TmallProductMatchSchemaGetResponse TmallProductMatchSchemaGet(TmallProductMatchSchemaGetRequest req, int nExecuteCount)
        {
            return itemService.TmallProductMatchSchemaGet(req, nExecuteCount);
        }
        public TmallProductSchemaMatchResponse TmallProductSchemaMatch(TmallProductSchemaMatchRequest req, int nExecuteCount)
        {
            return itemService.TmallProductSchemaMatch(req, nExecuteCount);
        }

        public TmallProductSchemaAddResponse TmallProductSchemaAdd(TmallProductSchemaAddRequest req, int nExecuteCount)
        {
            return itemService.TmallProductSchemaAdd(req, nExecuteCount);
        }
        public TmallProductUpdateSchemaGetResponse TmallProductUpdateSchemaGet(TmallProductUpdateSchemaGetRequest req, int nExecuteCount)
        {
            return itemService.TmallProductUpdateSchemaGet(req, nExecuteCount);
        }
        public TmallProductSchemaUpdateResponse TmallProductSchemaUpdate(TmallProductSchemaUpdateRequest req, int nExecuteCount)
        {
            return itemService.TmallProductSchemaUpdate(req, nExecuteCount);
        }
        public TmallItemSchemaUpdateResponse TmallItemSchemaUpdate(TmallItemSchemaUpdateRequest req, int nExecuteCount)
        {
            return itemService.TmallItemSchemaUpdate(req, nExecuteCount);
        }
        public TmallItemUpdateSchemaGetResponse TmallItemUpdateSchemaGet(TmallItemUpdateSchemaGetRequest req, int nExecuteCount)
        {
            return itemService.TmallItemUpdateSchemaGet(req, nExecuteCount);
        }
        public TmallProductSchemaGetResponse TmallProductSchemaGet(TmallProductSchemaGetRequest req, int nExecuteCount)
        {
            return itemService.TmallProductSchemaGet(req, nExecuteCount);
        }
        public TmallItemIncrementUpdateSchemaGetResponse TmallItemIncrementUpdateSchemaGet(TmallItemIncrementUpdateSchemaGetRequest req, int nExecuteCount)
        {
            return itemService.TmallItemIncrementUpdateSchemaGet(req, nExecuteCount);
        }

        public TmallItemSchemaIncrementUpdateResponse TmallItemSchemaIncrementUpdate(TmallItemSchemaIncrementUpdateRequest req, int nExecuteCount)
        {
            return itemService.TmallItemSchemaIncrementUpdate(req, nExecuteCount);
        }
        public ItemSellerGetResponse ItemSellerGet(ItemSellerGetRequest req, int nExecuteCount)
        {
            return itemService.ItemSellerGet(req, nExecuteCount);
        }
        public ItemsSellerListGetResponse ItemSellerListGet(ItemsSellerListGetRequest req, int nExecuteCount)
        {
            return itemService.ItemSellerListGet(req, nExecuteCount);
        }
        public ItemCsellerAddResponse ItemCsellerAdd(ItemCsellerAddRequest req, int nExecuteCount)
        {
            return itemService.ItemCsellerAdd(req, nExecuteCount);
        }
    }
}
