using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Business.IService.ToolServer.Alibaba;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.Alibaba
{
    /// <summary>
    /// 阿里接口使用的中间类,
    /// 通过通过构造函数注入具本的接口，供上层调用，减少上层调用的依赖
    /// </summary>
    class APIAlibabaItem : IAPIAlibabaItem
    {
        /// <summary>
        /// Set only by the constructor. If null was injected, every method below throws
        /// NullReferenceException on first use.
        /// </summary>
        private IAPIAlibabaItemService _aPIAlibabaItemService = null;

        /// <summary>
        /// Each method below forwards its request and shopId unchanged and returns the service's
        /// response as is. No checks, retries or error handling happen here, so failures and null
        /// responses come straight from the service.
        /// </summary>
        public APIAlibabaItem(IAPIAlibabaItemService aPIAlibabaItemService)
        {
            _aPIAlibabaItemService = aPIAlibabaItemService;
        }

        /// <summary>
        /// The published-offer list and the all-offer list below are separate calls with different
        /// request and response types.
        /// </summary>
        public global::Alibaba.Api.Response.OfferGetPublishOfferListResponse PublishOfferListGet(global::Alibaba.Api.Request.OfferGetPublishOfferListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.PublishOfferListGet(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferGetAllOfferListResponse AllOfferListGet(global::Alibaba.Api.Request.OfferGetAllOfferListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.AllOfferListGet(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferGetResponse OfferGet(global::Alibaba.Api.Request.OfferGetRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferGet(request, shopId);
        }

        public global::Alibaba.Api.Response.ProductAttributesGetResponse ProductAttributesGet(global::Alibaba.Api.Request.ProductAttributesGetRequest request, int shopId)
        {
            return _aPIAlibabaItemService.ProductAttributesGet(request, shopId);
        }

        /// <summary>
        /// OfferModifyStock and OfferModifyIncrement are distinct service calls. Keep each request
        /// type paired with its own method.
        /// </summary>
        public global::Alibaba.Api.Response.OfferModifyStockResponse OfferModifyStock(global::Alibaba.Api.Request.OfferModifyStockRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferModifyStock(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferModifyIncrementResponse OfferModifyIncrement(global::Alibaba.Api.Request.OfferModifyIncrementRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferModifyIncrement(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferModifyResponse OfferModify(global::Alibaba.Api.Request.OfferModifyRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferModify(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferNewResponse OfferNew(global::Alibaba.Api.Request.OfferNewRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferNew(request, shopId);
        }

        /// <summary>
        /// OffersModify (plural) and OfferModify (singular) differ by one letter but take different
        /// request types. Choose by the request type, not the name.
        /// </summary>
        public global::Alibaba.Api.Response.OffersModifyResponse OffersModify(global::Alibaba.Api.Request.OffersModifyRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OffersModify(request, shopId);
        }

        public global::Alibaba.Api.Response.OfferDeleteResponse OfferDelete(global::Alibaba.Api.Request.OfferDeleteRequest request, int shopId)
        {
            return _aPIAlibabaItemService.OfferDelete(request, shopId);
        }

        public global::Alibaba.Api.Response.CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(global::Alibaba.Api.Request.CategoryGetSelfCatlistRequest request, int shopId)
        {
            return _aPIAlibabaItemService.CategoryGetSelfCatlist(request, shopId);
        }

        public global::Alibaba.Api.Response.IbankAlbumListResponse IbankAlbumList(global::Alibaba.Api.Request.IbankAlbumListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.IbankAlbumList(request, shopId);
        }

        public global::Alibaba.Api.Response.IbankAlbumGetResponse IbankAlbumGet(global::Alibaba.Api.Request.IbankAlbumGetRequest request, int shopId)
        {
            return _aPIAlibabaItemService.IbankAlbumGet(request, shopId);
        }

        /// <summary>
        /// The upload request and the response are passed through untouched. Whatever limits apply
        /// to the image are enforced by the service, not here.
        /// </summary>
        public global::Alibaba.Api.Response.IbankImageUploadResponse IbankImageUpload(global::Alibaba.Api.Request.IbankImageUploadRequest request, int shopId)
        {
            return _aPIAlibabaItemService.IbankImageUpload(request, shopId);
        }

        public global::Alibaba.Api.Response.DeliveryTemplateListResponse DeliveryTemplateList(global::Alibaba.Api.Request.DeliveryTemplateListRequest request, int shopId)
        {
            return _aPIAlibabaItemService.DeliveryTemplateList(request, shopId);
        }
    }
}
