using Renrafen.ToolBox.Common;
using TELBEVEL.Request;
using TELBEVEL.Response;
using TELBEVEL.Request.vas;
using TELBEVEL.Response.vas;

namespace PddGoodsService
{
    internal interface IPddGoodsService
    {
        GetGoodsResponse GetGoods(GetGoodsRequest req, int shopid);

        pddGoodsAddResponse pddGoodsAdd(pddGoodsAddRequest req, GoodsRelationAddRequest relationReq, int shopid);

        pddGoodsCatsGetResponse pddGoodsCatsGet(pddGoodsCatsGetRequest req, int shopid);

        pddGoodsCountryGetResponse pddGoodsCountryGet(pddGoodsCountryGetRequest req, int shopid);

        pddGoodsPictureUploadResponse pddGoodsPictureUpload(pddGoodsPictureUploadRequest req, int shopid);

        pddGoodsSpecGetResponse pddGoodsSpecGet(pddGoodsSpecGetRequest req, int shopid);

        pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(pddGoodsSpecIdGetRequest req, int shopid);

        pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(pddLogisticsTemplateGetRequest req, int shopid);

        GoodsInformationGetResponse GoodsInformationGet(GoodsInformationGetRequest req, int shopid);

        pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(pddGoodsAuthorizationCatsRequest req, int shopid);

        GoodsRelationAddResponse GoodsRelationAdd(GoodsRelationAddRequest req, int shopid);

        pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(pddGoodsMallTemplateGetRequest req, int shopid);

        mallInfoGetResponse mallInfoGet(mallInfoGetRequest req, int shopid);

        GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(GoodsEditGoodsCommitRequest req, GoodsRelationAddRequest relationReq, int shopid);

        pddGoodsGetRelationResponse pddGoodsGetRelation(pddGoodsGetRelationRequest req, int shopid);
        pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest req, GoodsRelationAddRequest relationReq, int shopid);

        pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(pddGoodsInformationUpdateRequest req, int shopid);


        pddGoodsDetailGetResponse pddGoodsDetailGet(pddGoodsDetailGetRequest req, int shopid);

        pddGoodsStatusSetResponse pddGoodsStatusSet(pddGoodsStatusSetRequest req, int shopid);

        pddGoodsCpsMallUnitCreateResponse pddGoodsCpsMallUnitCreate(pddGoodsCpsMallUnitCreateRequest req, int shopid);

        pddGoodsCpsUnitChangeResponse pddGoodsCpsUnitChange(pddGoodsCpsUnitChangeRequest req, int shopid);

        pddGoodsCpsUnitCreateResponse pddGoodsCpsUnitCreate(pddGoodsCpsUnitCreateRequest req, int shopid);

        pddGoodsCpsUnitQueryResponse pddGoodsCpsUnitQuery(pddGoodsCpsUnitQueryRequest req, int shopid);

        pddMallCpsProtocolStatusQueryResponse pddMallCpsProtocolStatusQuery(pddMallCpsProtocolStatusQueryRequest req, int shopid);

        pddGoodsCatTemplateGetResponse pddGoodsCatTemplateGet(pddGoodsCatTemplateGetRequest req, int shopid);

        pddGoodsOuterCatMappingGetResponse pddGoodsOuterCatMappingGet(pddGoodsOuterCatMappingGetRequest req, int shopid);

        pddMallInfoBondedWarehouseGetResponse pddMallInfoBondedWarehouseGet(pddMallInfoBondedWarehouseGetRequest req, int shopid);

        pddGoodsFileInfoGetResponse pddGoodsFileInfoGet(pddGoodsFileInfoGetRequest req, int shopid);

        pddGoodsVideoUploadResponse pddGoodsVideoUpload(pddGoodsVideoUploadRequest req, int shopid);

        pddGoodsTemplatePropertyValueSearchResponse pddGoodsTemplatePropertyValueSearch(pddGoodsTemplatePropertyValueSearchRequest req, int shopid);

        PddVasOrderSearchResponse PddVasOrderSearch(PddVasOrderSearchRequest req, int shopid);

        GetGoodsCatRuleResponse GetGoodsCatRule(GetGoodsCatRuleRequest req, int shopid);
    }
}
