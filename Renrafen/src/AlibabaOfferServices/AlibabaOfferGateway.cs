using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ApiClient;
using AlibabaApiCore;
using AlibabaClient;
using Clients;

namespace AlibabaOfferServices
{
    internal class AlibabaOfferGateway : IOfferService, IServiceBase
    {
        #region IOfferService 成员

        public OfferGetPublishOfferListResponse PublishOfferListGet(OfferGetPublishOfferListRequest req,int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OfferGetPublishOfferListResponse>(req);
        }

        public OfferGetAllOfferListResponse AllOfferListGet(OfferGetAllOfferListRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OfferGetAllOfferListResponse>(req);
        }

        public OfferGetResponse OfferGet(OfferGetRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OfferGetResponse>(req);
        }

        public ProductAttributesGetResponse ProductAttributesGet(ProductAttributesGetRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<ProductAttributesGetResponse>(req);
        }

        public OfferModifyStockResponse OfferModifyStock(OfferModifyStockRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OfferModifyStockResponse>(req);
        }

        public OfferModifyIncrementResponse OfferModifyIncrement(OfferModifyIncrementRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OfferModifyIncrementResponse>(req);
        }

        public OfferModifyResponse OfferModify(OfferModifyRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId, false);
            return client.Execute<OfferModifyResponse>(req);
        }

        public OfferNewResponse OfferNew(OfferNewRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId, false);
            return client.Execute<OfferNewResponse>(req);
        }

        public OffersModifyResponse OffersModify(OffersModifyRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OffersModifyResponse>(req);
        }

        public OfferDeleteResponse OfferDelete(OfferDeleteRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<OfferDeleteResponse>(req);
        }

        public CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<CategoryGetSelfCatlistResponse>(req);
        }

        public IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<IbankAlbumListResponse>(req);
        }

        public IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<IbankAlbumGetResponse>(req);
        }

        public IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId, false);
            return client.Execute<IbankImageUploadResponse>(req);
        }

        public DeliveryTemplateListResponse DeliveryTemplateList(DeliveryTemplateListRequest req, int shopId)
        {
            AlibabaClientAdapter client = ShopInfoBuilder.CreateClient(shopId);
            return client.Execute<DeliveryTemplateListResponse>(req);
        }

        #endregion
    }
}
