using TELBEVEL.Request;
using TELBEVEL.Response;
using Renrafen.ToolBox.Business.IService.ToolServer.PDD;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.PDD
{
    /// <summary>
    /// Presenter over IAPIPDDItemService. Each method passes its request and shopId to the service
    /// unchanged. The one exception is a shopId of 0, which returns null without calling the
    /// service. Callers must null-check every result, because null can mean either that no shop was
    /// given or that the service itself returned null.
    /// </summary>
    internal class APIPDDItem : IAPIPDDItem
    {
        /// <summary>
        /// Set only in the constructor and never null-checked. A null service therefore fails with
        /// a NullReferenceException on the first call with a nonzero shopId, not when the object is
        /// built.
        /// </summary>
        private IAPIPDDItemService _aPIPDDItemService = null;

        public APIPDDItem(IAPIPDDItemService aPIPDDItemService)
        {
            _aPIPDDItemService = aPIPDDItemService;
        }

        public GetGoodsResponse GetGoods(GetGoodsRequest request, int shopId)
        {
            // A shopId of 0 means no shop, so the service is never reached. Only 0 is filtered;
            // negative ids pass through to the service. Every method below repeats this guard as
            // its first line, and new methods should keep it first so they all behave the same on
            // 0.
            if (shopId == 0) return null;
            return _aPIPDDItemService.GetGoods(request, shopId);
        }

        /// <summary>
        /// Adding goods also carries a relation request, which goes to the service in the same
        /// call. A shopId of 0 drops both requests, so neither the goods nor the relation is sent.
        /// </summary>
        public pddGoodsAddResponse pddGoodsAdd(pddGoodsAddRequest request, GoodsRelationAddRequest RelationRquest, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsAdd(request, RelationRquest, shopId);
        }

        public pddGoodsCatsGetResponse pddGoodsCatsGet(pddGoodsCatsGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsCatsGet(request, shopId);
        }

        public pddGoodsCountryGetResponse pddGoodsCountryGet(pddGoodsCountryGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsCountryGet(request, shopId);
        }

        public pddGoodsPictureUploadResponse pddGoodsPictureUpload(pddGoodsPictureUploadRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsPictureUpload(request, shopId);
        }

        public pddGoodsSpecGetResponse pddGoodsSpecGet(pddGoodsSpecGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsSpecGet(request, shopId);
        }

        public pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(pddGoodsSpecIdGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsSpecIdGet(request, shopId);
        }

        public pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(pddLogisticsTemplateGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddLogisticsTemplateGet(request, shopId);
        }

        public GoodsInformationGetResponse GoodsInformationGet(GoodsInformationGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.GoodsInformationGet(request, shopId);
        }

        public pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(pddGoodsAuthorizationCatsRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsAuthorizationCats(request, shopId);
        }

        public GoodsRelationAddResponse GoodsRelationAdd(GoodsRelationAddRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.GoodsRelationAdd(request, shopId);
        }

        public mallInfoGetResponse mallInfoGet(mallInfoGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.mallInfoGet(request, shopId);
        }

        /// <summary>
        /// Same pairing as pddGoodsAdd: the edit commit and its relation request travel together,
        /// and the 0 guard drops both.
        /// </summary>
        public GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(GoodsEditGoodsCommitRequest request, GoodsRelationAddRequest RelationRquest, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.GoodsEditGoodsCommit(request, RelationRquest, shopId);
        }

        public pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(pddGoodsMallTemplateGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsMallTemplateGet(request, shopId);
        }

        public pddGoodsGetRelationResponse pddGoodsGetRelation(pddGoodsGetRelationRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsGetRelation(request, shopId);
        }

        /// <summary>
        /// This name has two overloads. This one forwards a relation request and the one below does
        /// not, so the argument count decides whether relation data reaches the service.
        /// </summary>
        public pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest request, GoodsRelationAddRequest RelationRquest, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsInformationUpdate(request, RelationRquest, shopId);
        }

        /// <summary>
        /// Overload without a relation request; its shopId guard matches the one above.
        /// </summary>
        public pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsInformationUpdate(request, shopId);
        }

        public pddGoodsDetailGetResponse pddGoodsDetailGet(pddGoodsDetailGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsDetailGet(request, shopId);
        }

        public pddGoodsCpsMallUnitCreateResponse pddGoodsCpsMallUnitCreate(pddGoodsCpsMallUnitCreateRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsCpsMallUnitCreate(request, shopId);
        }

        public pddGoodsCpsUnitChangeResponse pddGoodsCpsUnitChange(pddGoodsCpsUnitChangeRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsCpsUnitChange(request, shopId);
        }

        public pddGoodsCpsUnitCreateResponse pddGoodsCpsUnitCreate(pddGoodsCpsUnitCreateRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsCpsUnitCreate(request, shopId);
        }

        public pddGoodsCpsUnitQueryResponse pddGoodsCpsUnitQuery(pddGoodsCpsUnitQueryRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsCpsUnitQuery(request, shopId);
        }

        public pddMallCpsProtocolStatusQueryResponse pddMallCpsProtocolStatusQuery(pddMallCpsProtocolStatusQueryRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddMallCpsProtocolStatusQuery(request, shopId);
        }

        public pddGoodsCatTemplateGetResponse pddGoodsCatTemplateGet(pddGoodsCatTemplateGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsCatTemplateGet(request, shopId);
        }

        public pddGoodsStatusSetResponse pddGoodsStatusSet(pddGoodsStatusSetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsStatusSet(request, shopId);
        }

        public pddGoodsOuterCatMappingGetResponse pddGoodsOuterCatMappingGet(pddGoodsOuterCatMappingGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsOuterCatMappingGet(request, shopId);
        }

        public pddMallInfoBondedWarehouseGetResponse pddMallInfoBondedWarehouseGet(pddMallInfoBondedWarehouseGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddMallInfoBondedWarehouseGet(request, shopId);
        }

        public pddGoodsFileInfoGetResponse pddGoodsFileInfoGet(pddGoodsFileInfoGetRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsFileInfoGet(request, shopId);
        }

        public pddGoodsVideoUploadResponse pddGoodsVideoUpload(pddGoodsVideoUploadRequest request, int shopId)
        {
            if (shopId == 0) return null;
            return _aPIPDDItemService.pddGoodsVideoUpload(request, shopId);
        }

        public string ShowCatchItemWebView(string url)
        {
            return "";
        }

        public string ShowBuyerLoginWebView(out string pddUserId)
        {
            pddUserId = "";
            return "";
        }

        public string GetAntiContent(string url)
        {
            return "";
        }
    }
}
