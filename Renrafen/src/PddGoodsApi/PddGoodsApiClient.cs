using Renrafen.ToolBox.Tool;
using PddGoodsService;

namespace PddGoodsApi
{
internal class PddGoodsApiClient:IAPIPDDItem
{
   private IPddGoodsService goodsService;

   public PddGoodsApiClient(IPddGoodsService service)
   {
      goodsService = null;
      goodsService = service;
      return;
   }

   public TELBEVEL.Response.GetGoodsResponse GetGoods(TELBEVEL.Request.GetGoodsRequest request, int shopId)
   {
      if(shopId == 0){return null;}
      return goodsService.GetGoods(request, shopId);
   }

   public TELBEVEL.Response.pddGoodsAddResponse pddGoodsAdd(TELBEVEL.Request.pddGoodsAddRequest request, TELBEVEL.Request.GoodsRelationAddRequest relationRequest, int shopId)
   {
      if(shopId == 0){return null;}
      return goodsService.pddGoodsAdd(request, relationRequest, shopId);
   }

public TELBEVEL.Response.pddGoodsCatsGetResponse pddGoodsCatsGet(TELBEVEL.Request.pddGoodsCatsGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsCatsGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsCountryGetResponse pddGoodsCountryGet(TELBEVEL.Request.pddGoodsCountryGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsCountryGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsPictureUploadResponse pddGoodsPictureUpload(TELBEVEL.Request.pddGoodsPictureUploadRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsPictureUpload(request, shopId);
}

public TELBEVEL.Response.pddGoodsSpecGetResponse pddGoodsSpecGet(TELBEVEL.Request.pddGoodsSpecGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsSpecGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(TELBEVEL.Request.pddGoodsSpecIdGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsSpecIdGet(request, shopId);
}

public TELBEVEL.Response.pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(TELBEVEL.Request.pddLogisticsTemplateGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddLogisticsTemplateGet(request, shopId);
}

public TELBEVEL.Response.GoodsInformationGetResponse GoodsInformationGet(TELBEVEL.Request.GoodsInformationGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.GoodsInformationGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(TELBEVEL.Request.pddGoodsAuthorizationCatsRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsAuthorizationCats(request, shopId);
}

public TELBEVEL.Response.GoodsRelationAddResponse GoodsRelationAdd(TELBEVEL.Request.GoodsRelationAddRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.GoodsRelationAdd(request, shopId);
}

public TELBEVEL.Response.mallInfoGetResponse mallInfoGet(TELBEVEL.Request.mallInfoGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.mallInfoGet(request, shopId);
}

public TELBEVEL.Response.GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(TELBEVEL.Request.GoodsEditGoodsCommitRequest request, TELBEVEL.Request.GoodsRelationAddRequest relationRequest, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.GoodsEditGoodsCommit(request, relationRequest, shopId);
}

public TELBEVEL.Response.pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(TELBEVEL.Request.pddGoodsMallTemplateGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsMallTemplateGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsGetRelationResponse pddGoodsGetRelation(TELBEVEL.Request.pddGoodsGetRelationRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsGetRelation(request, shopId);
}

public TELBEVEL.Response.pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(TELBEVEL.Request.pddGoodsInformationUpdateRequest request, TELBEVEL.Request.GoodsRelationAddRequest relationRequest, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsInformationUpdate(request, relationRequest, shopId);
}

public TELBEVEL.Response.pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(TELBEVEL.Request.pddGoodsInformationUpdateRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsInformationUpdate(request, shopId);
}

public TELBEVEL.Response.pddGoodsDetailGetResponse pddGoodsDetailGet(TELBEVEL.Request.pddGoodsDetailGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsDetailGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsCpsMallUnitCreateResponse pddGoodsCpsMallUnitCreate(TELBEVEL.Request.pddGoodsCpsMallUnitCreateRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsCpsMallUnitCreate(request, shopId);
}

public TELBEVEL.Response.pddGoodsCpsUnitChangeResponse pddGoodsCpsUnitChange(TELBEVEL.Request.pddGoodsCpsUnitChangeRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsCpsUnitChange(request, shopId);
}

public TELBEVEL.Response.pddGoodsCpsUnitCreateResponse pddGoodsCpsUnitCreate(TELBEVEL.Request.pddGoodsCpsUnitCreateRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsCpsUnitCreate(request, shopId);
}

public TELBEVEL.Response.pddGoodsCpsUnitQueryResponse pddGoodsCpsUnitQuery(TELBEVEL.Request.pddGoodsCpsUnitQueryRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsCpsUnitQuery(request, shopId);
}

public TELBEVEL.Response.pddMallCpsProtocolStatusQueryResponse pddMallCpsProtocolStatusQuery(
TELBEVEL.Request.pddMallCpsProtocolStatusQueryRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddMallCpsProtocolStatusQuery(request,
                                                   shopId);
}

public TELBEVEL.Response.pddGoodsCatTemplateGetResponse pddGoodsCatTemplateGet(TELBEVEL.Request.pddGoodsCatTemplateGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsCatTemplateGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsStatusSetResponse pddGoodsStatusSet(TELBEVEL.Request.pddGoodsStatusSetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsStatusSet(request, shopId);
}

public TELBEVEL.Response.pddGoodsOuterCatMappingGetResponse pddGoodsOuterCatMappingGet(TELBEVEL.Request.pddGoodsOuterCatMappingGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsOuterCatMappingGet(request, shopId);
}

public TELBEVEL.Response.pddMallInfoBondedWarehouseGetResponse pddMallInfoBondedWarehouseGet(TELBEVEL.Request.pddMallInfoBondedWarehouseGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddMallInfoBondedWarehouseGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsFileInfoGetResponse pddGoodsFileInfoGet(TELBEVEL.Request.pddGoodsFileInfoGetRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsFileInfoGet(request, shopId);
}

public TELBEVEL.Response.pddGoodsVideoUploadResponse pddGoodsVideoUpload(TELBEVEL.Request.pddGoodsVideoUploadRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsVideoUpload(request, shopId);
}

public TELBEVEL.Response.vas.PddVasOrderSearchResponse PddVasOrderSearch(TELBEVEL.Request.vas.PddVasOrderSearchRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.PddVasOrderSearch(request, shopId);
}

public TELBEVEL.Response.pddGoodsTemplatePropertyValueSearchResponse pddGoodsTemplatePropertyValueSearch(TELBEVEL.Request.pddGoodsTemplatePropertyValueSearchRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.pddGoodsTemplatePropertyValueSearch(request, shopId);
}

public string ShowCatchItemWebView(string url)
{
   return "";
}

public string ShowBuyerLoginWebView(out string cookie)
{
   cookie = "";
   return "";
}

public string ShowTaobaoLoginWebView(string url, bool showWindow)
{
   return "";
}

public string GetAntiContent(string content)
{
   return "";
}

public TELBEVEL.Response.GetGoodsCatRuleResponse GetGoodsCatRule(TELBEVEL.Request.GetGoodsCatRuleRequest request, int shopId)
{
   if(shopId == 0){return null;}
   return goodsService.GetGoodsCatRule(request, shopId);
}

}
}
