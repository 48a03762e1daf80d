// Stand-in for the 1688 open-platform SDK: its requests, only those that the repo names, with the members that its callers use.
using System;
using Alibaba.Api;
using Alibaba.Api.Response;

namespace Alibaba.Api.Request
{
	public class AppExpireGetRequest : IAlibabaRequest<AppExpireGetResponse>
	{
		public string AppKey { get; set; }
		public string MemberId { get; set; }
		public DateTime GmtServiceEnd { get; set; }

		public string GetApiName()
		{
			return "app.expire.get";
		}
	}

	public class CategoryGetSelfCatlistRequest : IAlibabaRequest<CategoryGetSelfCatlistResponse>
	{
		public string MemberId { get; set; }

		public string GetApiName()
		{
			return "category.getSelfCatlist";
		}
	}

	public class CompanyGetRequest : IAlibabaRequest<CompanyGetResponse>
	{
		public string GetApiName()
		{
			return "company.get";
		}
	}

	public class DeliveryTemplateListRequest : IAlibabaRequest<DeliveryTemplateListResponse>
	{
		public string GetApiName()
		{
			return "deliveryTemplate.list";
		}
	}

	public class IbankAlbumGetRequest : IAlibabaRequest<IbankAlbumGetResponse>
	{
		public string GetApiName()
		{
			return "ibank.album.get";
		}
	}

	public class IbankAlbumListRequest : IAlibabaRequest<IbankAlbumListResponse>
	{
		public string AlbumType { get; set; }
		public int? PageNo { get; set; }
		public int? PageSize { get; set; }

		public string GetApiName()
		{
			return "ibank.album.list";
		}
	}

	public class IbankImageUploadRequest : IAlibabaRequest<IbankImageUploadResponse>
	{
		public string GetApiName()
		{
			return "ibank.image.upload";
		}
	}

	public class LogisticsCompaniesGetRequest : IAlibabaRequest<LogisticsCompaniesGetResponse>
	{
		public string GetApiName()
		{
			return "logistics.companies.get";
		}
	}

	public class LogisticsDummySendRequest : IAlibabaRequest<LogisticsDummySendResponse>
	{
		public string GetApiName()
		{
			return "logistics.dummy.send";
		}
	}

	public class LogisticsOfflineSendRequest : IAlibabaRequest<LogisticsOfflineSendResponse>
	{
		public string GetApiName()
		{
			return "logistics.offline.send";
		}
	}

	public class LogisticsOrdersGetRequest : IAlibabaRequest<LogisticsOrdersGetResponse>
	{
		public string GetApiName()
		{
			return "logistics.orders.get";
		}
	}

	public class LogisticsTraceGetRequest : IAlibabaRequest<LogisticsTraceGetResponse>
	{
		public string GetApiName()
		{
			return "logistics.trace.get";
		}
	}

	public class OfferDeleteRequest : IAlibabaRequest<OfferDeleteResponse>
	{
		public string GetApiName()
		{
			return "offer.delete";
		}
	}

	public class OfferGetAllOfferListRequest : IAlibabaRequest<OfferGetAllOfferListResponse>
	{
		public string GetApiName()
		{
			return "offer.getAllOfferList";
		}
	}

	public class OfferGetPublishOfferListRequest : IAlibabaRequest<OfferGetPublishOfferListResponse>
	{
		public string GetApiName()
		{
			return "offer.getPublishOfferList";
		}
	}

	public class OfferGetRequest : IAlibabaRequest<OfferGetResponse>
	{
		public string GetApiName()
		{
			return "offer.get";
		}
	}

	public class OfferModifyIncrementRequest : IAlibabaRequest<OfferModifyIncrementResponse>
	{
		public string GetApiName()
		{
			return "offer.modify.increment";
		}
	}

	public class OfferModifyRequest : IAlibabaRequest<OfferModifyResponse>
	{
		public string GetApiName()
		{
			return "offer.modify";
		}
	}

	public class OfferModifyStockRequest : IAlibabaRequest<OfferModifyStockResponse>
	{
		public string GetApiName()
		{
			return "offer.modify.stock";
		}
	}

	public class OfferNewRequest : IAlibabaRequest<OfferNewResponse>
	{
		public string GetApiName()
		{
			return "offer.new";
		}
	}

	public class OffersModifyRequest : IAlibabaRequest<OffersModifyResponse>
	{
		public string GetApiName()
		{
			return "offers.modify";
		}
	}

	public class OldTradeOrderListGetRequest : IAlibabaRequest<OldTradeOrderListGetResponse>
	{
		public string GetApiName()
		{
			return "oldTradeOrderList.get";
		}
	}

	public class ProductAttributesGetRequest : IAlibabaRequest<ProductAttributesGetResponse>
	{
		public string GetApiName()
		{
			return "productAttributes.get";
		}
	}

	public class TradeFreightSendGoodsAddressListGetRequest : IAlibabaRequest<TradeFreightSendGoodsAddressListGetResponse>
	{
		public string GetApiName()
		{
			return "tradeFreight.sendGoodsAddressList.get";
		}
	}

	public class TradeOrderBatchRateRequest : IAlibabaRequest<TradeOrderBatchRateResponse>
	{
		public string GetApiName()
		{
			return "tradeOrder.batchRate";
		}
	}

	public class TradeOrderDetailGetRequest : IAlibabaRequest<TradeOrderDetailGetResponse>
	{
		public string GetApiName()
		{
			return "tradeOrderDetail.get";
		}
	}

	public class TradeOrderListGetRequest : IAlibabaRequest<TradeOrderListGetResponse>
	{
		public string GetApiName()
		{
			return "tradeOrderList.get";
		}
	}
}
