using System;
using VdianSdk.Request.Order;
using VdianSdk.Request.Product;
using VdianSdk.Response.Order;
using VdianSdk.Response.Product;
using System.Windows.Forms;
using VdianSdk.Request;

namespace OrderApi
{
	internal class OrderApiService : VdianOrderService.IVdianOrderService, Renrafen.ToolBox.Common.IServiceBase
	{
		public VOrderDeliverResponse DeliverOrder(VOrderDeliverRequest req, int ty)
		{
			VOrderDeliverResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VOrderDeliverResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VOrderDeliverResponse>(req);
			}
			return result;
		}

		public VOrderExpressModifyResponse ModifyOrderExpress(VOrderExpressModifyRequest req, int ty)
		{
			VOrderExpressModifyResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VOrderExpressModifyResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VOrderExpressModifyResponse>(req);
			}
			return result;
		}

		public VOrderGetResponse GetOrderDetail(VOrderGetRequest req, int ty)
		{
			VOrderGetResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VOrderGetResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VOrderGetResponse>(req);
			}
			return result;
		}

		public VorderList1Response GetOrderList(VOrderList1Request req, int ty)
		{
			VorderList1Response result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VorderList1Response>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VorderList1Response>(req);
			}
			return result;
		}

		public VOrderPriceModifyResponse ModifyOrderPrice(VOrderPriceModifyRequest req, int ty)
		{
			VOrderPriceModifyResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VOrderPriceModifyResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VOrderPriceModifyResponse>(req);
			}
			return result;
		}

		public VOrderRefundResponse RefundOrder(VOrderRefundRequest req, int ty)
		{
			VOrderRefundResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VOrderRefundResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VOrderRefundResponse>(req);
			}
			return result;
		}

		public VGetProductItemResponse VGetProductItem(VGetProductItemRequest req, int ty)
		{
			VGetProductItemResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VGetProductItemResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VGetProductItemResponse>(req);
			}
			return result;
		}

		public VGetProductItemListResponse VGetProductItemList(VGetProductItemListRequest req, int ty)
		{
			VGetProductItemListResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VGetProductItemListResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VGetProductItemListResponse>(req);
			}
			return result;
		}

		public VGetItemDetailResponse VGetItemDetail(VGetItemDetailRequest req, int ty)
		{
			VGetItemDetailResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VGetItemDetailResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VGetItemDetailResponse>(req);
			}
			return result;
		}

		public VWareNewAddResponse VWareAdd(VWareNewAddRequest req, int ty)
		{
			VWareNewAddResponse result = null;
			VdianClient.VdianApiClient client = ShopSessions.ShopSessionHelper.GetAuthorizedShop(ty);
			result = client.ExecuteRequest<VWareNewAddResponse>(req);
			if (!string.IsNullOrEmpty(result.Body) && result.Body.IndexOf(StringResources.StringTable.s3p17td4mM(14206)) >= 0)
			{
				client = ShopSessions.ShopSessionHelper.BuildShopCredential(ty, true);
				result = client.ExecuteRequest<VWareNewAddResponse>(req);
			}
			return result;
		}
	}
}
