using Renrafen.ToolBox.Common;
using PddClients;
using PddGoodsService;
using TELBEVEL.Request;
using TELBEVEL.Response;
using TELBEVEL.Request.vas;
using TELBEVEL.Response.vas;

namespace PDDZhuli.Tool
{
    /// <summary>
    /// 拼多多商品接口：以店铺的授权调用拼多多开放平台
    /// </summary>
    internal class APIPDDItemService : IPddGoodsService, IServiceBase
    {
        private static T Execute<T>(IPDDRequest<T> req, int shopid) where T : PDDResponse
        {
            PddShopClient client = ShopTokenManager.GetPddAppInfo(shopid);
            if (client == null)
            {
                return null;
            }
            return client.Execute(req);
        }

        /// <summary>
        /// 商品发布或更新成功后，关联外部商品
        /// </summary>
        private static void AddRelation(GoodsRelationAddRequest relationReq, string goodsId, int shopid)
        {
            if (relationReq == null || string.IsNullOrEmpty(goodsId))
            {
                return;
            }
            relationReq.GoodsId = goodsId;
            Execute(relationReq, shopid);
        }

        public GetGoodsResponse GetGoods(GetGoodsRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsAddResponse pddGoodsAdd(pddGoodsAddRequest req, GoodsRelationAddRequest relationReq, int shopid)
        {
            pddGoodsAddResponse rsp = Execute(req, shopid);
            AddRelation(relationReq, (rsp != null && rsp.goods_add_response != null) ? rsp.goods_add_response.goods_id : null, shopid);
            return rsp;
        }

        public pddGoodsCatsGetResponse pddGoodsCatsGet(pddGoodsCatsGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsCountryGetResponse pddGoodsCountryGet(pddGoodsCountryGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsPictureUploadResponse pddGoodsPictureUpload(pddGoodsPictureUploadRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsSpecGetResponse pddGoodsSpecGet(pddGoodsSpecGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(pddGoodsSpecIdGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(pddLogisticsTemplateGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public GoodsInformationGetResponse GoodsInformationGet(GoodsInformationGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(pddGoodsAuthorizationCatsRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public GoodsRelationAddResponse GoodsRelationAdd(GoodsRelationAddRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(pddGoodsMallTemplateGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public mallInfoGetResponse mallInfoGet(mallInfoGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(GoodsEditGoodsCommitRequest req, GoodsRelationAddRequest relationReq, int shopid)
        {
            GoodsEditGoodsCommitResponse rsp = Execute(req, shopid);
            AddRelation(relationReq, (rsp != null && rsp.goods_update_response != null) ? rsp.goods_update_response.goods_id : null, shopid);
            return rsp;
        }

        public pddGoodsGetRelationResponse pddGoodsGetRelation(pddGoodsGetRelationRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest req, GoodsRelationAddRequest relationReq, int shopid)
        {
            pddGoodsInformationUpdateResponse rsp = Execute(req, shopid);
            AddRelation(relationReq, (rsp != null && rsp.goods_update_response != null) ? req.goods_id : null, shopid);
            return rsp;
        }

        public pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsDetailGetResponse pddGoodsDetailGet(pddGoodsDetailGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsStatusSetResponse pddGoodsStatusSet(pddGoodsStatusSetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsCpsMallUnitCreateResponse pddGoodsCpsMallUnitCreate(pddGoodsCpsMallUnitCreateRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsCpsUnitChangeResponse pddGoodsCpsUnitChange(pddGoodsCpsUnitChangeRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsCpsUnitCreateResponse pddGoodsCpsUnitCreate(pddGoodsCpsUnitCreateRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsCpsUnitQueryResponse pddGoodsCpsUnitQuery(pddGoodsCpsUnitQueryRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddMallCpsProtocolStatusQueryResponse pddMallCpsProtocolStatusQuery(pddMallCpsProtocolStatusQueryRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsCatTemplateGetResponse pddGoodsCatTemplateGet(pddGoodsCatTemplateGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsOuterCatMappingGetResponse pddGoodsOuterCatMappingGet(pddGoodsOuterCatMappingGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddMallInfoBondedWarehouseGetResponse pddMallInfoBondedWarehouseGet(pddMallInfoBondedWarehouseGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsFileInfoGetResponse pddGoodsFileInfoGet(pddGoodsFileInfoGetRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsVideoUploadResponse pddGoodsVideoUpload(pddGoodsVideoUploadRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public pddGoodsTemplatePropertyValueSearchResponse pddGoodsTemplatePropertyValueSearch(pddGoodsTemplatePropertyValueSearchRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public PddVasOrderSearchResponse PddVasOrderSearch(PddVasOrderSearchRequest req, int shopid)
        {
            return Execute(req, shopid);
        }

        public GetGoodsCatRuleResponse GetGoodsCatRule(GetGoodsCatRuleRequest req, int shopid)
        {
            return Execute(req, shopid);
        }
    }
}
