using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Renrafen.ToolBox.Common;

namespace AlibabaApiCore
{
    internal interface IOfferService : IServiceBase
    {
        OfferGetPublishOfferListResponse PublishOfferListGet(OfferGetPublishOfferListRequest req, int shopId);
        OfferGetAllOfferListResponse AllOfferListGet(OfferGetAllOfferListRequest req, int shopId);
        OfferGetResponse OfferGet(OfferGetRequest req, int shopId);
        ProductAttributesGetResponse ProductAttributesGet(ProductAttributesGetRequest req, int shopId);
        OfferModifyStockResponse OfferModifyStock(OfferModifyStockRequest req, int shopId);
        OfferModifyIncrementResponse OfferModifyIncrement(OfferModifyIncrementRequest req, int shopId);
        OfferModifyResponse OfferModify(OfferModifyRequest req, int shopId);
        OfferNewResponse OfferNew(OfferNewRequest req, int shopId);
        OffersModifyResponse OffersModify(OffersModifyRequest req, int shopId);
        OfferDeleteResponse OfferDelete(OfferDeleteRequest req, int shopId);
        CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest req, int shopId);
        IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest req, int shopId);
        IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest req, int shopId);
        IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest req, int shopId);
        DeliveryTemplateListResponse DeliveryTemplateList(DeliveryTemplateListRequest req, int shopId);
    }
}
