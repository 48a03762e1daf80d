// Stand-in for the Weidian (VdianSdk) SDK: its responses and domain types, only those that the repo names, with the members that its callers use.
using System.Collections.Generic;
using VdianSdk.Domain.Sku;
using VdianSdk.Response;

namespace VdianSdk.Response.Order
{
	public class VOrderDeliverResponse : VResponse
	{
	}

	public class VOrderExpressModifyResponse : VResponse
	{
	}

	public class VOrderGetResponse : VResponse
	{
	}

	public class VOrderPriceModifyResponse : VResponse
	{
	}

	public class VOrderRefundResponse : VResponse
	{
	}

	public class VorderList1Response : VResponse
	{
	}
}

namespace VdianSdk.Response.Product
{
	public class Detail_content
	{
		public string type { get; set; }
		public string url { get; set; }
	}

	public class VGetItemDetailResponse : VResponse
	{
		public ItemDetail ProductItem { get; set; }
		public class ItemDetail
		{
			public ItemDetailContent ProductItem { get; set; }
		}

		public class ItemDetailContent
		{
			public List<Detail_content> detail_contents { get; set; }
		}
	}

	public class VGetProductItemListResponse : VResponse
	{
		public ItemList Result { get; set; }
		public class ItemList
		{
			public List<ListItem> Items { get; set; }
			public int TotalNum { get; set; }
		}
		public class ListItem
		{
			public string ItemId { get; set; }
			public string ItemName { get; set; }
		}
	}

	public class VGetProductItemResponse : VResponse
	{
		public Item ProductItem { get; set; }
		public class Item
		{
			public string ItemName { get; set; }
			public string Price { get; set; }
			public string MerchantCode { get; set; }
			public List<string> Images { get; set; }
			public List<VSku> Skus { get; set; }
		}
	}

	public class VWareNewAddResponse : VResponse
	{
	}
}

namespace VdianSdk.Domain.Sku
{
	public class VSku
	{
		public string Id { get; set; }
		public string Title { get; set; }
		public string Stock { get; set; }
		public string Price { get; set; }
		public string Img { get; set; }
	}
}
