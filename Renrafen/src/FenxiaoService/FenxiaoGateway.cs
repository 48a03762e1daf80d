using Renrafen.ToolBox.Common;
using FenxiaoService;
using ShopLookup;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using TopApi;

namespace FenxiaoService
{
	internal class FenxiaoGateway : IFenxiaoService, IServiceBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoOrdersGetResponse GetFenxiaoOrders(Top.Api.Request.FenxiaoOrdersGetRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoOrdersGetResponse>(request);
		}
             
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.ScitemOutercodeGetResponse GetScitemOutercode(Top.Api.Request.ScitemOutercodeGetRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.ScitemOutercodeGetResponse>(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(Top.Api.Request.FenxiaoOrderConfirmPaidRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoOrderConfirmPaidResponse>(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(Top.Api.Request.FenxiaoOrderRemarkUpdateRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoOrderRemarkUpdateResponse>(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoProductcatsGetResponse GetFenxiaoProductcats(Top.Api.Request.FenxiaoProductcatsGetRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoProductcatsGetResponse>(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoProductsGetResponse GetFenxiaoProducts(Top.Api.Request.FenxiaoProductsGetRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoProductsGetResponse>(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderGetRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse>(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(Top.Api.Request.FenxiaoDealerRequisitionorderQueryRequest request, int shopId)
		{
			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse>(request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Top.Api.Response.FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(Top.Api.Request.FenxiaoLoginUserGetRequest request, int shopId)
		{

			TopApiClient client = ShopLookup2.CreateToolInfo(shopId);
			return client.ExecuteRequest<Top.Api.Response.FenxiaoLoginUserGetResponse>(request);
		}
	}
}
