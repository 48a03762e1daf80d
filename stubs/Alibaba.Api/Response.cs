// Stand-in for the 1688 open-platform SDK: its responses, only those that the repo names, with the members that its callers use.
using System.Collections.Generic;
using Alibaba.Api;
using Alibaba.Api.Domain;
using AlibabaSdk.Domain.AppExpireGet;
using Newtonsoft.Json.Linq;

namespace Alibaba.Api.Response
{
	public class AppExpireGetResponse : AlibabaResponse
	{
		public List<AppExpireResponse> Responses { get; set; }
	}

	public class CategoryGetSelfCatlistResponse : AlibabaResponse
	{
		public List<SelfCatResponse> Responses { get; set; }
	}

	public class CompanyGetResponse : AlibabaResponse
	{
	}

	public class DeliveryTemplateListResponse : AlibabaResponse
	{
		public List<ResponseItem<ResultData<List<DeliveryTemplateResult>>>> Responses { get; set; }
	}

	public class IbankAlbumGetResponse : AlibabaResponse
	{
	}

	public class IbankAlbumListResponse : AlibabaResponse
	{
		public List<ResponseItem<ResponseItem<ResultData<List<Ibank>>>>> Responses { get; set; }
	}

	public class IbankImageUploadResponse : AlibabaResponse
	{
	}

	public class LogisticsCompaniesGetResponse : AlibabaResponse
	{
	}

	public class LogisticsDummySendResponse : AlibabaResponse
	{
	}

	public class LogisticsOfflineSendResponse : AlibabaResponse
	{
	}

	public class LogisticsOrdersGetResponse : AlibabaResponse
	{
	}

	public class LogisticsTraceGetResponse : AlibabaResponse
	{
	}

	public class OfferDeleteResponse : AlibabaResponse
	{
	}

	public class OfferGetAllOfferListResponse : AlibabaResponse
	{
	}

	public class OfferGetPublishOfferListResponse : AlibabaResponse
	{
		public List<ResponseItem<ResultData<JArray>>> Responses { get; set; }
	}

	public class OfferGetResponse : AlibabaResponse
	{
	}

	public class OfferModifyIncrementResponse : AlibabaResponse
	{
	}

	public class OfferModifyResponse : AlibabaResponse
	{
	}

	public class OfferModifyStockResponse : AlibabaResponse
	{
	}

	public class OfferNewResponse : AlibabaResponse
	{
	}

	public class OffersModifyResponse : AlibabaResponse
	{
	}

	public class OldTradeOrderListGetResponse : AlibabaResponse
	{
	}

	public class ProductAttributesGetResponse : AlibabaResponse
	{
	}

	public class TradeFreightSendGoodsAddressListGetResponse : AlibabaResponse
	{
	}

	public class TradeOrderBatchRateResponse : AlibabaResponse
	{
	}

	public class TradeOrderDetailGetResponse : AlibabaResponse
	{
	}

	public class TradeOrderListGetResponse : AlibabaResponse
	{
	}
}
