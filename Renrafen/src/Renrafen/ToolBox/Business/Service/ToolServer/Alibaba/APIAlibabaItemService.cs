using Renrafen.ToolBox.Common;
using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.Business.IService.ToolServer.Alibaba;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Alibaba
{
    /// <summary>
    /// Thin per-shop wrapper over the Alibaba API. Every method gets the client for shopId from the
    /// factory and runs the request through ExecuteWithRetry. The response comes back unchanged,
    /// with no checks on request or response here.
    /// </summary>
    class APIAlibabaItemService : IAPIAlibabaItemService
    {
        public OfferGetPublishOfferListResponse PublishOfferListGet(OfferGetPublishOfferListRequest request, int shopId)
        {
            // A client is fetched on every call, so each request runs under the shop given by
            // shopId and nothing is cached in this class.
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<OfferGetPublishOfferListResponse>(request);
        }

        public OfferGetAllOfferListResponse AllOfferListGet(OfferGetAllOfferListRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<OfferGetAllOfferListResponse>(request);
        }

        public OfferGetResponse OfferGet(OfferGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<OfferGetResponse>(request);
        }

        public ProductAttributesGetResponse ProductAttributesGet(ProductAttributesGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<ProductAttributesGetResponse>(request);
        }
        public OfferModifyStockResponse OfferModifyStock(OfferModifyStockRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<OfferModifyStockResponse>(request);
        }
        public OfferModifyIncrementResponse OfferModifyIncrement(OfferModifyIncrementRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<OfferModifyIncrementResponse>(request);
        }
        public OfferModifyResponse OfferModify(OfferModifyRequest request, int shopId)
        {
            // Passes false as the second GetClient argument, as OfferNew and IbankImageUpload also
            // do; the other methods use the one-argument form. Keep this distinction when adding
            // or copying methods.
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId, false);
            return client.ExecuteWithRetry<OfferModifyResponse>(request);
        }
        public OfferNewResponse OfferNew(OfferNewRequest request, int shopId)
        {
            // Same two-argument GetClient call as OfferModify, with false.
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId, false);
            return client.ExecuteWithRetry<OfferNewResponse>(request);
        }

        public OffersModifyResponse OffersModify(OffersModifyRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<OffersModifyResponse>(request);
        }
        public OfferDeleteResponse OfferDelete(OfferDeleteRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<OfferDeleteResponse>(request);
        }
        public CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<CategoryGetSelfCatlistResponse>(request);
        }
        public IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<IbankAlbumListResponse>(request);
        }

        public IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<IbankAlbumGetResponse>(request);
        }

        public IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int shopId)
        {
            // Image upload also takes the two-argument GetClient form with false, unlike the album
            // list and album get calls above.
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId, false);
            return client.ExecuteWithRetry<IbankImageUploadResponse>(request);
        }

        /// <summary>
        /// 运费模板列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public DeliveryTemplateListResponse DeliveryTemplateList(DeliveryTemplateListRequest request, int shopId)
        {
            DefaultAlibabaClientExtend client = DefaultAlibabaClientFactory.GetClient(shopId);
            return client.ExecuteWithRetry<DeliveryTemplateListResponse>(request);
        }
    }
    
}
