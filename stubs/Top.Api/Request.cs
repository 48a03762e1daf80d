// Stand-in for the Taobao TOP SDK: its requests, only those that the repo names, with the members that its callers use.
using System;
using Top.Api;
using Top.Api.Response;

namespace Top.Api.Request
{
	public class AftersaleGetRequest : ITopRequest<AftersaleGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.aftersale.get";
		}
	}

	public class DeliveryTemplateAddRequest : ITopRequest<DeliveryTemplateAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.delivery.template.add";
		}
	}

	public class DeliveryTemplateGetRequest : ITopRequest<DeliveryTemplateGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.delivery.template.get";
		}
	}

	public class DeliveryTemplatesGetRequest : ITopRequest<DeliveryTemplatesGetResponse>
	{
		public string Fields { get; set; }

		public string GetApiName()
		{
			return "taobao.delivery.templates.get";
		}
	}

	public class FenxiaoDealerRequisitionorderGetRequest : ITopRequest<FenxiaoDealerRequisitionorderGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.dealer.requisitionorder.get";
		}
	}

	public class FenxiaoDealerRequisitionorderQueryRequest : ITopRequest<FenxiaoDealerRequisitionorderQueryResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.dealer.requisitionorder.query";
		}
	}

	public class FenxiaoLoginUserGetRequest : ITopRequest<FenxiaoLoginUserGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.login.user.get";
		}
	}

	public class FenxiaoOrderConfirmPaidRequest : ITopRequest<FenxiaoOrderConfirmPaidResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.order.confirm.paid";
		}
	}

	public class FenxiaoOrderMessageAddRequest : ITopRequest<FenxiaoOrderMessageAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.order.message.add";
		}
	}

	public class FenxiaoOrderRemarkUpdateRequest : ITopRequest<FenxiaoOrderRemarkUpdateResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.order.remark.update";
		}
	}

	public class FenxiaoOrdersGetRequest : ITopRequest<FenxiaoOrdersGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.orders.get";
		}
	}

	public class FenxiaoProductcatsGetRequest : ITopRequest<FenxiaoProductcatsGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.productcats.get";
		}
	}

	public class FenxiaoProductsGetRequest : ITopRequest<FenxiaoProductsGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.products.get";
		}
	}

	public class FenxiaoRefundMessageAddRequest : ITopRequest<FenxiaoRefundMessageAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.refund.message.add";
		}
	}

	public class FenxiaoRefundMessageGetRequest : ITopRequest<FenxiaoRefundMessageGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.fenxiao.refund.message.get";
		}
	}

	public class ItemAddRequest : ITopRequest<ItemAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.add";
		}
	}

	public class ItemCsellerAddRequest : ITopRequest<ItemCsellerAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.cseller.add";
		}
	}

	public class ItemDeleteRequest : ITopRequest<ItemDeleteResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.delete";
		}
	}

	public class ItemImgDeleteRequest : ITopRequest<ItemImgDeleteResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.img.delete";
		}
	}

	public class ItemImgUploadRequest : ITopRequest<ItemImgUploadResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.img.upload";
		}
	}

	public class ItemPropimgDeleteRequest : ITopRequest<ItemPropimgDeleteResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.propimg.delete";
		}
	}

	public class ItemPropimgUploadRequest : ITopRequest<ItemPropimgUploadResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.propimg.upload";
		}
	}

	public class ItemSellerGetRequest : ITopRequest<ItemSellerGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.seller.get";
		}
	}

	public class ItemSkuDeleteRequest : ITopRequest<ItemSkuDeleteResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.sku.delete";
		}
	}

	public class ItemUpdateDelistingRequest : ITopRequest<ItemUpdateDelistingResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.update.delisting";
		}
	}

	public class ItemUpdateListingRequest : ITopRequest<ItemUpdateListingResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.update.listing";
		}
	}

	public class ItemUpdateRequest : ITopRequest<ItemUpdateResponse>
	{
		public string GetApiName()
		{
			return "taobao.item.update";
		}
	}

	public class ItemcatsAuthorizeGetRequest : ITopRequest<ItemcatsAuthorizeGetResponse>
	{
		public string Fields { get; set; }

		public string GetApiName()
		{
			return "taobao.itemcats.authorize.get";
		}
	}

	public class ItemsInventoryGetRequest : ITopRequest<ItemsInventoryGetResponse>
	{
		public string Fields { get; set; }
		public long? PageNo { get; set; }
		public long? PageSize { get; set; }

		public string GetApiName()
		{
			return "taobao.items.inventory.get";
		}
	}

	public class ItemsOnsaleGetRequest : ITopRequest<ItemsOnsaleGetResponse>
	{
		public string Fields { get; set; }
		public long? PageNo { get; set; }
		public long? PageSize { get; set; }

		public string GetApiName()
		{
			return "taobao.items.onsale.get";
		}
	}

	public class ItemsSellerListGetRequest : ITopRequest<ItemsSellerListGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.items.seller.list.get";
		}
	}

	public class LogisticsAddressReachableRequest : ITopRequest<LogisticsAddressReachableResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.address.reachable";
		}
	}

	public class LogisticsAddressSearchRequest : ITopRequest<LogisticsAddressSearchResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.address.search";
		}
	}

	public class LogisticsDummySendRequest : ITopRequest<LogisticsDummySendResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.dummy.send";
		}
	}

	public class LogisticsOfflineSendRequest : ITopRequest<LogisticsOfflineSendResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.offline.send";
		}
	}

	public class LogisticsOnlineConfirmRequest : ITopRequest<LogisticsOnlineConfirmResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.online.confirm";
		}
	}

	public class LogisticsOnlineSendRequest : ITopRequest<LogisticsOnlineSendResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.online.send";
		}
	}

	public class LogisticsOrdersDetailGetRequest : ITopRequest<LogisticsOrdersDetailGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.orders.detail.get";
		}
	}

	public class LogisticsPartnersGetRequest : ITopRequest<LogisticsPartnersGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.partners.get";
		}
	}

	public class LogisticsTraceSearchRequest : ITopRequest<LogisticsTraceSearchResponse>
	{
		public string GetApiName()
		{
			return "taobao.logistics.trace.search";
		}
	}

	public class MaPackcodeCreateRequest : ITopRequest<MaPackcodeCreateResponse>
	{
		public string GetApiName()
		{
			return "taobao.ma.packcode.create";
		}
	}

	public class PictureCategoryGetRequest : ITopRequest<PictureCategoryGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.picture.category.get";
		}
	}

	public class PictureUploadRequest : ITopRequest<PictureUploadResponse>
	{
		public string GetApiName()
		{
			return "taobao.picture.upload";
		}
	}

	public class ProductAddRequest : ITopRequest<ProductAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.product.add";
		}
	}

	public class ProductImgUploadRequest : ITopRequest<ProductImgUploadResponse>
	{
		public string GetApiName()
		{
			return "taobao.product.img.upload";
		}
	}

	public class ProductPropimgUploadRequest : ITopRequest<ProductPropimgUploadResponse>
	{
		public string GetApiName()
		{
			return "taobao.product.propimg.upload";
		}
	}

	public class ScitemOutercodeGetRequest : ITopRequest<ScitemOutercodeGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.scitem.outercode.get";
		}
	}

	public class SellercatsListGetRequest : ITopRequest<SellercatsListGetResponse>
	{
		public string Nick { get; set; }

		public string GetApiName()
		{
			return "taobao.sellercats.list.get";
		}
	}

	public class ShopGetRequest : ITopRequest<ShopGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.shop.get";
		}
	}

	public class TimeGetRequest : ITopRequest<TimeGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.time.get";
		}
	}

	public class TmallItemAddSchemaGetRequest : ITopRequest<TmallItemAddSchemaGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.add.schema.get";
		}
	}

	public class TmallItemIncrementUpdateSchemaGetRequest : ITopRequest<TmallItemIncrementUpdateSchemaGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.increment.update.schema.get";
		}
	}

	public class TmallItemSchemaAddRequest : ITopRequest<TmallItemSchemaAddResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.schema.add";
		}
	}

	public class TmallItemSchemaIncrementUpdateRequest : ITopRequest<TmallItemSchemaIncrementUpdateResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.schema.increment.update";
		}
	}

	public class TmallItemSchemaUpdateRequest : ITopRequest<TmallItemSchemaUpdateResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.schema.update";
		}
	}

	public class TmallItemSizemappingTemplateCreateRequest : ITopRequest<TmallItemSizemappingTemplateCreateResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.sizemapping.template.create";
		}
	}

	public class TmallItemSizemappingTemplateDeleteRequest : ITopRequest<TmallItemSizemappingTemplateDeleteResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.sizemapping.template.delete";
		}
	}

	public class TmallItemSizemappingTemplateGetRequest : ITopRequest<TmallItemSizemappingTemplateGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.sizemapping.template.get";
		}
	}

	public class TmallItemSizemappingTemplateUpdateRequest : ITopRequest<TmallItemSizemappingTemplateUpdateResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.sizemapping.template.update";
		}
	}

	public class TmallItemSizemappingTemplatesListRequest : ITopRequest<TmallItemSizemappingTemplatesListResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.sizemapping.templates.list";
		}
	}

	public class TmallItemUpdateSchemaGetRequest : ITopRequest<TmallItemUpdateSchemaGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.item.update.schema.get";
		}
	}

	public class TmallProductAddSchemaGetRequest : ITopRequest<TmallProductAddSchemaGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.product.add.schema.get";
		}
	}

	public class TmallProductMatchSchemaGetRequest : ITopRequest<TmallProductMatchSchemaGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.product.match.schema.get";
		}
	}

	public class TmallProductSchemaAddRequest : ITopRequest<TmallProductSchemaAddResponse>
	{
		public string GetApiName()
		{
			return "tmall.product.schema.add";
		}
	}

	public class TmallProductSchemaGetRequest : ITopRequest<TmallProductSchemaGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.product.schema.get";
		}
	}

	public class TmallProductSchemaMatchRequest : ITopRequest<TmallProductSchemaMatchResponse>
	{
		public string GetApiName()
		{
			return "tmall.product.schema.match";
		}
	}

	public class TmallProductSchemaUpdateRequest : ITopRequest<TmallProductSchemaUpdateResponse>
	{
		public string GetApiName()
		{
			return "tmall.product.schema.update";
		}
	}

	public class TmallProductUpdateSchemaGetRequest : ITopRequest<TmallProductUpdateSchemaGetResponse>
	{
		public string GetApiName()
		{
			return "tmall.product.update.schema.get";
		}
	}

	public class TmcMessageProduceRequest : ITopRequest<TmcMessageProduceResponse>
	{
		public string GetApiName()
		{
			return "taobao.tmc.message.produce";
		}
	}

	public class TmcMessagesConfirmRequest : ITopRequest<TmcMessagesConfirmResponse>
	{
		public string GetApiName()
		{
			return "taobao.tmc.messages.confirm";
		}
	}

	public class TmcMessagesConsumeRequest : ITopRequest<TmcMessagesConsumeResponse>
	{
		public string GetApiName()
		{
			return "taobao.tmc.messages.consume";
		}
	}

	public class TradeFullinfoGetRequest : ITopRequest<TradeFullinfoGetResponse>
	{
		public string Fields { get; set; }
		public long? Tid { get; set; }

		public string GetApiName()
		{
			return "taobao.trade.fullinfo.get";
		}
	}

	public class TradeGetRequest : ITopRequest<TradeGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.trade.get";
		}
	}

	public class TradeMemoUpdateRequest : ITopRequest<TradeMemoUpdateResponse>
	{
		public string GetApiName()
		{
			return "taobao.trade.memo.update";
		}
	}

	public class TraderateAddRequest : ITopRequest<TraderateAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.traderate.add";
		}
	}

	public class TraderateListAddRequest : ITopRequest<TraderateListAddResponse>
	{
		public string GetApiName()
		{
			return "taobao.traderate.list.add";
		}
	}

	public class TradesSoldGetRequest : ITopRequest<TradesSoldGetResponse>
	{
		public string Fields { get; set; }
		public DateTime? StartCreated { get; set; }
		public DateTime? EndCreated { get; set; }
		public string Status { get; set; }
		public string Type { get; set; }
		public long? PageNo { get; set; }
		public long? PageSize { get; set; }

		public string GetApiName()
		{
			return "taobao.trades.sold.get";
		}
	}

	public class TradesSoldIncrementGetRequest : ITopRequest<TradesSoldIncrementGetResponse>
	{
		public string Fields { get; set; }
		public DateTime? StartModified { get; set; }
		public DateTime? EndModified { get; set; }
		public string Status { get; set; }
		public string Type { get; set; }
		public long? PageNo { get; set; }
		public long? PageSize { get; set; }

		public string GetApiName()
		{
			return "taobao.trades.sold.increment.get";
		}
	}

	public class TradesSoldIncrementvGetRequest : ITopRequest<TradesSoldIncrementvGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.trades.sold.incrementv.get";
		}
	}

	public class UserSellerGetRequest : ITopRequest<UserSellerGetResponse>
	{
		public string Fields { get; set; }

		public string GetApiName()
		{
			return "taobao.user.seller.get";
		}
	}

	public class VasSubscribeGetRequest : ITopRequest<VasSubscribeGetResponse>
	{
		public string Nick { get; set; }
		public string ArticleCode { get; set; }

		public string GetApiName()
		{
			return "taobao.vas.subscribe.get";
		}
	}

	public class WlbOrderCancelRequest : ITopRequest<WlbOrderCancelResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.order.cancel";
		}
	}

	public class WlbWaybillICancelRequest : ITopRequest<WlbWaybillICancelResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.cancel";
		}
	}

	public class WlbWaybillIDistributeinfoRequest : ITopRequest<WlbWaybillIDistributeinfoResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.distributeinfo";
		}
	}

	public class WlbWaybillIFullupdateRequest : ITopRequest<WlbWaybillIFullupdateResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.fullupdate";
		}
	}

	public class WlbWaybillIGetRequest : ITopRequest<WlbWaybillIGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.get";
		}
	}

	public class WlbWaybillIPrintRequest : ITopRequest<WlbWaybillIPrintResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.print";
		}
	}

	public class WlbWaybillIProductRequest : ITopRequest<WlbWaybillIProductResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.product";
		}
	}

	public class WlbWaybillIQuerydetailRequest : ITopRequest<WlbWaybillIQuerydetailResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.querydetail";
		}
	}

	public class WlbWaybillISearchRequest : ITopRequest<WlbWaybillISearchResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.waybill.i.search";
		}
	}

	public class WlbWlborderGetRequest : ITopRequest<WlbWlborderGetResponse>
	{
		public string GetApiName()
		{
			return "taobao.wlb.wlborder.get";
		}
	}
}
