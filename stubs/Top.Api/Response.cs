// Stand-in for the Taobao TOP SDK: its responses, only those that the repo names, with the members that its callers use.
using System.Collections.Generic;
using Top.Api;
using Top.Api.Domain;

namespace Top.Api.Response
{
	public class AftersaleGetResponse : TopResponse
	{
		public List<AfterSale> AfterSales { get; set; }
	}

	public class DeliveryTemplateAddResponse : TopResponse
	{
	}

	public class DeliveryTemplateGetResponse : TopResponse
	{
	}

	public class DeliveryTemplatesGetResponse : TopResponse
	{
		public List<DeliveryTemplate> DeliveryTemplates { get; set; }
	}

	public class FenxiaoDealerRequisitionorderGetResponse : TopResponse
	{
	}

	public class FenxiaoDealerRequisitionorderQueryResponse : TopResponse
	{
	}

	public class FenxiaoLoginUserGetResponse : TopResponse
	{
		public LoginUser LoginUser { get; set; }
	}

	public class FenxiaoOrderConfirmPaidResponse : TopResponse
	{
	}

	public class FenxiaoOrderMessageAddResponse : TopResponse
	{
	}

	public class FenxiaoOrderRemarkUpdateResponse : TopResponse
	{
	}

	public class FenxiaoOrdersGetResponse : TopResponse
	{
	}

	public class FenxiaoProductcatsGetResponse : TopResponse
	{
	}

	public class FenxiaoProductsGetResponse : TopResponse
	{
	}

	public class FenxiaoRefundMessageAddResponse : TopResponse
	{
	}

	public class FenxiaoRefundMessageGetResponse : TopResponse
	{
	}

	public class ItemAddResponse : TopResponse
	{
	}

	public class ItemCsellerAddResponse : TopResponse
	{
	}

	public class ItemDeleteResponse : TopResponse
	{
	}

	public class ItemImgDeleteResponse : TopResponse
	{
	}

	public class ItemImgUploadResponse : TopResponse
	{
	}

	public class ItemPropimgDeleteResponse : TopResponse
	{
	}

	public class ItemPropimgUploadResponse : TopResponse
	{
	}

	public class ItemSellerGetResponse : TopResponse
	{
	}

	public class ItemSkuDeleteResponse : TopResponse
	{
	}

	public class ItemUpdateDelistingResponse : TopResponse
	{
	}

	public class ItemUpdateListingResponse : TopResponse
	{
	}

	public class ItemUpdateResponse : TopResponse
	{
	}

	public class ItemcatsAuthorizeGetResponse : TopResponse
	{
		public SellerAuthorize SellerAuthorize { get; set; }
	}

	public class ItemsInventoryGetResponse : TopResponse
	{
		public List<Item> Items { get; set; }
		public long TotalResults { get; set; }
	}

	public class ItemsOnsaleGetResponse : TopResponse
	{
		public List<Item> Items { get; set; }
		public long TotalResults { get; set; }
	}

	public class ItemsSellerListGetResponse : TopResponse
	{
	}

	public class LogisticsAddressReachableResponse : TopResponse
	{
	}

	public class LogisticsAddressSearchResponse : TopResponse
	{
	}

	public class LogisticsDummySendResponse : TopResponse
	{
	}

	public class LogisticsOfflineSendResponse : TopResponse
	{
	}

	public class LogisticsOnlineConfirmResponse : TopResponse
	{
	}

	public class LogisticsOnlineSendResponse : TopResponse
	{
	}

	public class LogisticsOrdersDetailGetResponse : TopResponse
	{
	}

	public class LogisticsPartnersGetResponse : TopResponse
	{
	}

	public class LogisticsTraceSearchResponse : TopResponse
	{
	}

	public class MaPackcodeCreateResponse : TopResponse
	{
	}

	public class PictureCategoryGetResponse : TopResponse
	{
		public List<PictureCategory> PictureCategories { get; set; }
	}

	public class PictureUploadResponse : TopResponse
	{
	}

	public class ProductAddResponse : TopResponse
	{
	}

	public class ProductImgUploadResponse : TopResponse
	{
	}

	public class ProductPropimgUploadResponse : TopResponse
	{
	}

	public class ScitemOutercodeGetResponse : TopResponse
	{
	}

	public class SellercatsListGetResponse : TopResponse
	{
		public List<SellerCat> SellerCats { get; set; }
	}

	public class ShopGetResponse : TopResponse
	{
	}

	public class TimeGetResponse : TopResponse
	{
		public string Time { get; set; }
	}

	public class TmallItemAddSchemaGetResponse : TopResponse
	{
	}

	public class TmallItemIncrementUpdateSchemaGetResponse : TopResponse
	{
	}

	public class TmallItemSchemaAddResponse : TopResponse
	{
	}

	public class TmallItemSchemaIncrementUpdateResponse : TopResponse
	{
	}

	public class TmallItemSchemaUpdateResponse : TopResponse
	{
	}

	public class TmallItemSizemappingTemplateCreateResponse : TopResponse
	{
	}

	public class TmallItemSizemappingTemplateDeleteResponse : TopResponse
	{
	}

	public class TmallItemSizemappingTemplateGetResponse : TopResponse
	{
	}

	public class TmallItemSizemappingTemplateUpdateResponse : TopResponse
	{
	}

	public class TmallItemSizemappingTemplatesListResponse : TopResponse
	{
		public List<SizeMappingTemplateDomain> SizeMappingTemplates { get; set; }
		public class SizeMappingTemplateDomain
		{
			public long TemplateId { get; set; }
			public string TemplateName { get; set; }
		}
	}

	public class TmallItemUpdateSchemaGetResponse : TopResponse
	{
	}

	public class TmallProductAddSchemaGetResponse : TopResponse
	{
	}

	public class TmallProductMatchSchemaGetResponse : TopResponse
	{
	}

	public class TmallProductSchemaAddResponse : TopResponse
	{
	}

	public class TmallProductSchemaGetResponse : TopResponse
	{
	}

	public class TmallProductSchemaMatchResponse : TopResponse
	{
	}

	public class TmallProductSchemaUpdateResponse : TopResponse
	{
	}

	public class TmallProductUpdateSchemaGetResponse : TopResponse
	{
	}

	public class TmcMessageProduceResponse : TopResponse
	{
	}

	public class TmcMessagesConfirmResponse : TopResponse
	{
	}

	public class TmcMessagesConsumeResponse : TopResponse
	{
	}

	public class TradeFullinfoGetResponse : TopResponse
	{
	}

	public class TradeGetResponse : TopResponse
	{
	}

	public class TradeMemoUpdateResponse : TopResponse
	{
	}

	public class TraderateAddResponse : TopResponse
	{
	}

	public class TraderateListAddResponse : TopResponse
	{
	}

	public class TradesSoldGetResponse : TopResponse
	{
	}

	public class TradesSoldIncrementGetResponse : TopResponse
	{
	}

	public class TradesSoldIncrementvGetResponse : TopResponse
	{
	}

	public class UserSellerGetResponse : TopResponse
	{
		public User User { get; set; }
	}

	public class VasSubscribeGetResponse : TopResponse
	{
		public List<ArticleUserSubscribe> ArticleUserSubscribes { get; set; }
	}

	public class WlbOrderCancelResponse : TopResponse
	{
	}

	public class WlbWaybillICancelResponse : TopResponse
	{
	}

	public class WlbWaybillIDistributeinfoResponse : TopResponse
	{
	}

	public class WlbWaybillIFullupdateResponse : TopResponse
	{
	}

	public class WlbWaybillIGetResponse : TopResponse
	{
	}

	public class WlbWaybillIPrintResponse : TopResponse
	{
	}

	public class WlbWaybillIProductResponse : TopResponse
	{
	}

	public class WlbWaybillIQuerydetailResponse : TopResponse
	{
	}

	public class WlbWaybillISearchResponse : TopResponse
	{
	}

	public class WlbWlborderGetResponse : TopResponse
	{
	}
}
