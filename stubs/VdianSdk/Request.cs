// Stand-in for the Weidian (VdianSdk) SDK: its requests, only those that the repo names, with the members that its callers use.
using System;
using VdianSdk.Request;
using VdianSdk.Response.Order;
using VdianSdk.Response.Product;

namespace VdianSdk.Request.Order
{
	public class VOrderDeliverRequest : BaseRequest<VOrderDeliverResponse>
	{
		public override string GetApiName()
		{
			return "vdian.order.deliver";
		}
	}

	public class VOrderExpressModifyRequest : BaseRequest<VOrderExpressModifyResponse>
	{
		public override string GetApiName()
		{
			return "vdian.order.express.modify";
		}
	}

	public class VOrderGetRequest : BaseRequest<VOrderGetResponse>
	{
		public override string GetApiName()
		{
			return "vdian.order.get";
		}
	}

	public class VOrderList1Request : BaseRequest<VorderList1Response>
	{
		public DateTime? AddStart { get; set; }
		public DateTime? AddEnd { get; set; }
		public DateTime? UpdateStart { get; set; }
		public DateTime? UpdateEnd { get; set; }
		public string OrderType { get; set; }
		public int? PageNum { get; set; }
		public int? PageSize { get; set; }

		public override string GetApiName()
		{
			return "vdian.order.list1";
		}
	}

	public class VOrderPriceModifyRequest : BaseRequest<VOrderPriceModifyResponse>
	{
		public override string GetApiName()
		{
			return "vdian.order.price.modify";
		}
	}

	public class VOrderRefundRequest : BaseRequest<VOrderRefundResponse>
	{
		public override string GetApiName()
		{
			return "vdian.order.refund";
		}
	}
}

namespace VdianSdk.Request.Product
{
	public class VGetItemDetailRequest : BaseRequest<VGetItemDetailResponse>
	{
		public string ItemId { get; set; }

		public override string GetApiName()
		{
			return "vdian.get.item.detail";
		}
	}

	public class VGetProductItemListRequest : BaseRequest<VGetProductItemListResponse>
	{
		public int PageNum { get; set; }
		public int PageSize { get; set; }

		public override string GetApiName()
		{
			return "vdian.get.product.item.list";
		}
	}

	public class VGetProductItemRequest : BaseRequest<VGetProductItemResponse>
	{
		public string ItemId { get; set; }

		public override string GetApiName()
		{
			return "vdian.get.product.item";
		}
	}

	public class VWareNewAddRequest : BaseRequest<VWareNewAddResponse>
	{
		public override string GetApiName()
		{
			return "vdian.ware.new.add";
		}
	}
}
