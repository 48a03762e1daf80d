using System;
using System.Collections.Generic;
using Top.Api;

namespace Renrafen.ToolBox.Tool
{
    public interface IAPIPDDItem
    {
        TELBEVEL.Response.GetGoodsResponse GetGoods(TELBEVEL.Request.GetGoodsRequest request, int shopId);
        TELBEVEL.Response.pddGoodsAddResponse pddGoodsAdd(TELBEVEL.Request.pddGoodsAddRequest request, TELBEVEL.Request.GoodsRelationAddRequest RelationRquest, int shopId);
        TELBEVEL.Response.pddGoodsCatsGetResponse pddGoodsCatsGet(TELBEVEL.Request.pddGoodsCatsGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsCountryGetResponse pddGoodsCountryGet(TELBEVEL.Request.pddGoodsCountryGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsPictureUploadResponse pddGoodsPictureUpload(TELBEVEL.Request.pddGoodsPictureUploadRequest request, int shopId);
        TELBEVEL.Response.pddGoodsSpecGetResponse pddGoodsSpecGet(TELBEVEL.Request.pddGoodsSpecGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsSpecIdGetResponse pddGoodsSpecIdGet(TELBEVEL.Request.pddGoodsSpecIdGetRequest request, int shopId);
        TELBEVEL.Response.pddLogisticsTemplateGetResponse pddLogisticsTemplateGet(TELBEVEL.Request.pddLogisticsTemplateGetRequest request, int shopId);
        TELBEVEL.Response.GoodsInformationGetResponse GoodsInformationGet(TELBEVEL.Request.GoodsInformationGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsAuthorizationCatsResponse pddGoodsAuthorizationCats(TELBEVEL.Request.pddGoodsAuthorizationCatsRequest request, int shopId);
        TELBEVEL.Response.pddGoodsMallTemplateGetResponse pddGoodsMallTemplateGet(TELBEVEL.Request.pddGoodsMallTemplateGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsGetRelationResponse pddGoodsGetRelation(TELBEVEL.Request.pddGoodsGetRelationRequest request, int shopId);
        TELBEVEL.Response.pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(TELBEVEL.Request.pddGoodsInformationUpdateRequest request, TELBEVEL.Request.GoodsRelationAddRequest RelationRquest, int shopId);
        TELBEVEL.Response.pddGoodsInformationUpdateResponse pddGoodsInformationUpdate(TELBEVEL.Request.pddGoodsInformationUpdateRequest request, int shopId);
        TELBEVEL.Response.pddGoodsDetailGetResponse pddGoodsDetailGet(TELBEVEL.Request.pddGoodsDetailGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsStatusSetResponse pddGoodsStatusSet(TELBEVEL.Request.pddGoodsStatusSetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsCpsMallUnitCreateResponse pddGoodsCpsMallUnitCreate(TELBEVEL.Request.pddGoodsCpsMallUnitCreateRequest request, int shopId);
        TELBEVEL.Response.pddGoodsCpsUnitChangeResponse pddGoodsCpsUnitChange(TELBEVEL.Request.pddGoodsCpsUnitChangeRequest request, int shopId);
        TELBEVEL.Response.pddGoodsCpsUnitCreateResponse pddGoodsCpsUnitCreate(TELBEVEL.Request.pddGoodsCpsUnitCreateRequest request, int shopId);
        TELBEVEL.Response.pddGoodsCpsUnitQueryResponse pddGoodsCpsUnitQuery(TELBEVEL.Request.pddGoodsCpsUnitQueryRequest request, int shopId);
        TELBEVEL.Response.pddMallCpsProtocolStatusQueryResponse pddMallCpsProtocolStatusQuery(TELBEVEL.Request.pddMallCpsProtocolStatusQueryRequest request, int shopId);
        TELBEVEL.Response.pddGoodsCatTemplateGetResponse pddGoodsCatTemplateGet(TELBEVEL.Request.pddGoodsCatTemplateGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsOuterCatMappingGetResponse pddGoodsOuterCatMappingGet(TELBEVEL.Request.pddGoodsOuterCatMappingGetRequest request, int shopId);
        TELBEVEL.Response.pddMallInfoBondedWarehouseGetResponse pddMallInfoBondedWarehouseGet(TELBEVEL.Request.pddMallInfoBondedWarehouseGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsFileInfoGetResponse pddGoodsFileInfoGet(TELBEVEL.Request.pddGoodsFileInfoGetRequest request, int shopId);
        TELBEVEL.Response.pddGoodsVideoUploadResponse pddGoodsVideoUpload(TELBEVEL.Request.pddGoodsVideoUploadRequest request, int shopId);
        TELBEVEL.Response.pddGoodsTemplatePropertyValueSearchResponse pddGoodsTemplatePropertyValueSearch(TELBEVEL.Request.pddGoodsTemplatePropertyValueSearchRequest request, int shopId);
        TELBEVEL.Response.vas.PddVasOrderSearchResponse PddVasOrderSearch(TELBEVEL.Request.vas.PddVasOrderSearchRequest request, int shopId);
        string ShowCatchItemWebView(string url);
        string ShowBuyerLoginWebView(out string pddUserId);
        string ShowTaobaoLoginWebView(string url, bool needScroll);
        string GetAntiContent(string url);
        TELBEVEL.Response.GoodsRelationAddResponse GoodsRelationAdd(TELBEVEL.Request.GoodsRelationAddRequest request, int shopId);
        TELBEVEL.Response.mallInfoGetResponse mallInfoGet(TELBEVEL.Request.mallInfoGetRequest request, int shopId);
        TELBEVEL.Response.GoodsEditGoodsCommitResponse GoodsEditGoodsCommit(TELBEVEL.Request.GoodsEditGoodsCommitRequest request, TELBEVEL.Request.GoodsRelationAddRequest RelationRquest, int shopId);
        TELBEVEL.Response.GetGoodsCatRuleResponse GetGoodsCatRule(TELBEVEL.Request.GetGoodsCatRuleRequest request, int shopId);
    }

    /// <summary>
    /// 外部Api接口调用底层辅助类
    /// </summary>
    public interface IAPITaobao
    {
        IAPITaobaoWuliu Wuliu
        {
            get;
            set;
        }

        IAPITaobaoItem Item
        {
            get;
            set;
        }

        IAPITaobaoPicture Picture
        {
            get;
            set;
        }

        IAPITaobaoTrade Trade
        {
            get;
            set;
        }

        IAPITaobaoProduct Product
        {
            get;
            set;
        }

        IAPITaobaoFenxiao Fenxiao
        {
            get;
            set;
        }

        IAPITaobaoTmc Tmc
        {
            get;
            set;
        }

        IAPITaobaoMa Ma
        {
            get;
            set;
        }

        IAPITaobaoWuliuNew WuliuNew
        {
            get;
            set;
        }

        IAPITmallItemSizeMapping TmallItemSizeMapping { get; set; }

        Top.Api.Response.UserSellerGetResponse UserSellerGet(Top.Api.Request.UserSellerGetRequest request, int shopId);
        Top.Api.Response.SellercatsListGetResponse GetSellercatsList(string sellerNickName);
        /// <summary>
        /// 淘宝服务器当前时间
        /// </summary>
        DateTime TaobaoTime
        {
            get;
        }
    }

    /// <summary>
    /// 淘宝产品接口
    /// </summary>
    public interface IAPITaobaoProduct
    {
    }

    /// <summary>
    /// 淘宝小件代发接口
    /// </summary>
    public interface IAPITaobaoMa
    {
    }

    public interface IAPITaobaoFenxiao
    {
        Top.Api.Response.FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(Top.Api.Request.FenxiaoLoginUserGetRequest request,int shopId);

        Top.Api.Response.FenxiaoOrdersGetResponse GetFenxiaoOrders(Top.Api.Request.FenxiaoOrdersGetRequest request, int shopId);

        Top.Api.Response.ScitemOutercodeGetResponse GetScitemOutercode(Top.Api.Request.ScitemOutercodeGetRequest request, int shopId);

        Top.Api.Response.FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(Top.Api.Request.FenxiaoOrderConfirmPaidRequest request, int shopId);

        Top.Api.Response.FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(Top.Api.Request.FenxiaoOrderRemarkUpdateRequest request, int shopId);

        Top.Api.Response.FenxiaoProductcatsGetResponse GetFenxiaoProductcats(Top.Api.Request.FenxiaoProductcatsGetRequest request, int shopId);
        Top.Api.Response.FenxiaoProductsGetResponse GetFenxiaoProducts(Top.Api.Request.FenxiaoProductsGetRequest request, int shopId);
        Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderGetRequest request, int shopId);
        Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderQueryRequest request, int shopId);

    }

    public interface IAPITaobaoItem
    {
        Top.Api.Response.ItemCsellerAddResponse ItemCsellerAdd(Top.Api.Request.ItemCsellerAddRequest request, int shopId);
        Top.Api.Response.ItemSellerGetResponse ItemSellerGet(Top.Api.Request.ItemSellerGetRequest request, int shopId);
        Top.Api.Response.ItemsSellerListGetResponse ItemSellerListGet(Top.Api.Request.ItemsSellerListGetRequest request, int shopId);
        Top.Api.Response.ItemUpdateListingResponse Listing(Top.Api.Request.ItemUpdateListingRequest request, int shopId);
        Top.Api.Response.ItemUpdateDelistingResponse Delisting(Top.Api.Request.ItemUpdateDelistingRequest request, int shopId);
        Top.Api.Response.ItemDeleteResponse Delete(Top.Api.Request.ItemDeleteRequest request, int shopId);
        Top.Api.Response.ItemAddResponse Add(Top.Api.Request.ItemAddRequest request, int shopId);
        Top.Api.Response.ItemUpdateResponse Update(Top.Api.Request.ItemUpdateRequest request, int shopId, bool needR2Right, bool needW2Right);
        Top.Api.Response.ItemImgUploadResponse UploadImg(Top.Api.Request.ItemImgUploadRequest request, int shopId);
        Top.Api.Response.ItemImgDeleteResponse DeleteImg(Top.Api.Request.ItemImgDeleteRequest request, int shopId);
        Top.Api.Response.ItemPropimgUploadResponse UploadPropImg(Top.Api.Request.ItemPropimgUploadRequest request, int shopId);
        Top.Api.Response.ItemPropimgDeleteResponse DeletePropImg(Top.Api.Request.ItemPropimgDeleteRequest request, int shopId);
        Top.Api.Response.ItemsInventoryGetResponse GetInventoryItemList(Top.Api.Request.ItemsInventoryGetRequest request, int shopId);
        Top.Api.Response.ItemsOnsaleGetResponse GetOnsaleItemList(Top.Api.Request.ItemsOnsaleGetRequest request, int shopId);
        Top.Api.Response.ItemSkuDeleteResponse DeleteItemSku(Top.Api.Request.ItemSkuDeleteRequest request, int shopId);
        Top.Api.Response.TmallItemSchemaAddResponse TmallItemSchemaAdd(Top.Api.Request.TmallItemSchemaAddRequest request, int shopId);
        Top.Api.Response.TmallItemAddSchemaGetResponse TmallItemAddSchemaGet(Top.Api.Request.TmallItemAddSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductAddSchemaGetResponse TmallProductAddSchemaGet(Top.Api.Request.TmallProductAddSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductMatchSchemaGetResponse TmallProductMatchSchemaGet(Top.Api.Request.TmallProductMatchSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaMatchResponse TmallProductSchemaMatch(Top.Api.Request.TmallProductSchemaMatchRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaAddResponse TmallProductSchemaAdd(Top.Api.Request.TmallProductSchemaAddRequest request, int shopId);
        Top.Api.Response.TmallProductUpdateSchemaGetResponse TmallProductUpdateSchemaGet(Top.Api.Request.TmallProductUpdateSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaUpdateResponse TmallProductSchemaUpdate(Top.Api.Request.TmallProductSchemaUpdateRequest request, int shopId);
        Top.Api.Response.TmallItemSchemaUpdateResponse TmallItemSchemaUpdate(Top.Api.Request.TmallItemSchemaUpdateRequest request, int shopId);
        Top.Api.Response.TmallItemUpdateSchemaGetResponse TmallItemUpdateSchemaGet(Top.Api.Request.TmallItemUpdateSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallProductSchemaGetResponse TmallProductSchemaGet(Top.Api.Request.TmallProductSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallItemIncrementUpdateSchemaGetResponse TmallItemIncrementUpdateSchemaGet(Top.Api.Request.TmallItemIncrementUpdateSchemaGetRequest request, int shopId);
        Top.Api.Response.TmallItemSchemaIncrementUpdateResponse TmallItemSchemaIncrementUpdate(Top.Api.Request.TmallItemSchemaIncrementUpdateRequest request, int shopId);

    }

    public interface IAPITaobaoPicture
    {
        Top.Api.Response.PictureUploadResponse UploadPicture(Top.Api.Request.PictureUploadRequest request, int shopId);
        Top.Api.Response.PictureCategoryGetResponse GetPictureCategory(Top.Api.Request.PictureCategoryGetRequest request, int shopId);

    }

    public interface IAPITaobaoTmc
    {
        Top.Api.Response.TmcMessageProduceResponse MessageProduce(Top.Api.Request.TmcMessageProduceRequest request,int shopId);
        Top.Api.Response.TmcMessagesConfirmResponse MessagesConfirm(Top.Api.Request.TmcMessagesConfirmRequest request,int shopId);
        Top.Api.Response.TmcMessagesConsumeResponse MessagesConsume(Top.Api.Request.TmcMessagesConsumeRequest request,int shopId);
    }

    public interface IAPITaobaoTrade
    {
        Top.Api.Response.LogisticsDummySendResponse SendDummy(Top.Api.Request.LogisticsDummySendRequest request,int shopId);
        Top.Api.Response.LogisticsOfflineSendResponse SendOffline(Top.Api.Request.LogisticsOfflineSendRequest request, int shopId);
        Top.Api.Response.LogisticsOnlineSendResponse SendOnline(Top.Api.Request.LogisticsOnlineSendRequest request, int shopId);
        Top.Api.Response.LogisticsOnlineConfirmResponse ConfirmOnline(Top.Api.Request.LogisticsOnlineConfirmRequest request, int shopId);
        Top.Api.Response.TradeMemoUpdateResponse MemoUpdate(Top.Api.Request.TradeMemoUpdateRequest request, int shopId);
        Top.Api.Response.LogisticsOrdersDetailGetResponse GetLogisticsOrdersDetail(Top.Api.Request.LogisticsOrdersDetailGetRequest request, int shopId);
        Top.Api.Response.TraderateAddResponse RateAdd(Top.Api.Request.TraderateAddRequest request, int shopId);
        Top.Api.Response.TraderateListAddResponse RateListAdd(Top.Api.Request.TraderateListAddRequest request, int shopId);

        Top.Api.Response.TradesSoldGetResponse GetTradesSold(Top.Api.Request.TradesSoldGetRequest request, int shopId);
        Top.Api.Response.TradesSoldIncrementGetResponse GetTradesSoldIncrement(Top.Api.Request.TradesSoldIncrementGetRequest request, int shopId);
        Top.Api.Response.TradesSoldIncrementvGetResponse GetTradesSoldIncrementv(Top.Api.Request.TradesSoldIncrementvGetRequest request, int shopId);
        Top.Api.Response.TradeFullinfoGetResponse GetTradeFullinfo(Top.Api.Request.TradeFullinfoGetRequest request, int shopId);
        Top.Api.Response.TradeGetResponse GetTrade(Top.Api.Request.TradeGetRequest request, int shopId);

        Top.Api.Response.LogisticsAddressSearchResponse SearchLogisticsAddress(Top.Api.Request.LogisticsAddressSearchRequest request,int shopId);
    }

    public interface IAPITaobaoWuliu
    {
        Top.Api.Response.LogisticsAddressReachableResponse LogisticsAddressReachable(Top.Api.Request.LogisticsAddressReachableRequest request,int shopId);

        Top.Api.Response.WlbWlborderGetResponse WlbWlborderGet(Top.Api.Request.WlbWlborderGetRequest request, int shopId);

        Top.Api.Response.WlbOrderCancelResponse WlbOrderCancel(Top.Api.Request.WlbOrderCancelRequest request, int shopId);

        Top.Api.Response.DeliveryTemplateGetResponse WlbTemplateGet(Top.Api.Request.DeliveryTemplateGetRequest request, int shopId);
        Top.Api.Response.DeliveryTemplateAddResponse WlbTemplateAdd(Top.Api.Request.DeliveryTemplateAddRequest request, int shopId);

    }

    public interface IAPITaobaoWuliuNew
    {
        Top.Api.Response.WlbWaybillICancelResponse WlbWaybillICancel(Top.Api.Request.WlbWaybillICancelRequest request, int shopId);
        Top.Api.Response.WlbWaybillIPrintResponse WlbWaybillIPrint(Top.Api.Request.WlbWaybillIPrintRequest request, int shopId);
        Top.Api.Response.WlbWaybillIQuerydetailResponse WlbWaybillIQuerydetail(Top.Api.Request.WlbWaybillIQuerydetailRequest request, int shopId);
        Top.Api.Response.WlbWaybillIFullupdateResponse WlbWaybillIFullUpdate(Top.Api.Request.WlbWaybillIFullupdateRequest request, int shopId);
        Top.Api.Response.WlbWaybillIGetResponse WlbWaybillIGet(Top.Api.Request.WlbWaybillIGetRequest request, int shopId);
        Top.Api.Response.WlbWaybillISearchResponse WlbWaybillISearch(Top.Api.Request.WlbWaybillISearchRequest request, int shopId);
        Top.Api.Response.WlbWaybillIProductResponse WlbWaybillIProduct(Top.Api.Request.WlbWaybillIProductRequest request, int shopId);
        Top.Api.Response.LogisticsPartnersGetResponse LogisticsPartnersGet(Top.Api.Request.LogisticsPartnersGetRequest request, int shopId);
        Top.Api.Response.LogisticsTraceSearchResponse LogisticsTraceSearch(Top.Api.Request.LogisticsTraceSearchRequest request, int shopId);

    }

    public interface IAPITmallItemSizeMapping
    {
        #region Taobao.Tmall.Item.Sizemapping.Templates.List (天猫尺码库模板查询)
        /// <summary>
        /// 天猫尺码库模板查询
        /// 通过该接口用户可以查询自己的天猫尺码模板列表。
        /// </summary>
        Top.Api.Response.TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(Top.Api.Request.TmallItemSizemappingTemplatesListRequest request, int shopId);
        #endregion

        #region Taobao.Tmall.Item.Sizemapping.Template.Get (天猫尺码库模板查询单个模板)

        /// <summary>
        /// 天猫尺码库模板查询单个模板
        /// get method /tmall/item/sizemapping/template/get
        /// </summary>
        Top.Api.Response.TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(Top.Api.Request.TmallItemSizemappingTemplateGetRequest request, int shopId);
        #endregion

        #region Taobao.Tmall.Item.Sizemapping.Template.Delete (天猫尺码库模板删除方法)

        /// <summary>
        /// 天猫尺码库模板删除方法
        /// </summary>
        Top.Api.Response.TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(Top.Api.Request.TmallItemSizemappingTemplateDeleteRequest request, int shopId);

        #endregion

        /// <summary>
        /// 天猫尺码模板更新
        /// </summary>
        Top.Api.Response.TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(Top.Api.Request.TmallItemSizemappingTemplateUpdateRequest request, int shopId);

        Top.Api.Response.TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(Top.Api.Request.TmallItemSizemappingTemplateCreateRequest request, int shopId);

    }
}
