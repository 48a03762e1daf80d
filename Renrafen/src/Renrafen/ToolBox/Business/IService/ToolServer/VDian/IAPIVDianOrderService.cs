using Renrafen.ToolBox.Common;
using VdianSdk.Request.Order;
using VdianSdk.Request.Product;
using VdianSdk.Response.Order;
using VdianSdk.Response.Product;

namespace Renrafen.ToolBox.Business.IService.ToolServer.VDian
{
    /// <summary>
    /// Despite the name, this covers both VdianSdk order and product calls, each with a shop id.
    /// </summary>
    interface IAPIVDianOrderService : IServiceBase
    {
        VOrderDeliverResponse DeliverOrder(VOrderDeliverRequest request, int shopId);

        VOrderExpressModifyResponse ModifyOrderExpress(VOrderExpressModifyRequest request, int shopId);

        VOrderGetResponse GetOrderDetail(VOrderGetRequest request, int shopId);

        VorderList1Response GetOrderList(VOrderList1Request request, int shopId);

        VOrderPriceModifyResponse ModifyOrderPrice(VOrderPriceModifyRequest request, int shopId);

        VOrderRefundResponse RefundOrder(VOrderRefundRequest request, int shopId);

        VGetProductItemResponse VGetProductItem(VGetProductItemRequest request, int shopId);

        VGetProductItemListResponse VGetProductItemList(VGetProductItemListRequest request, int shopId);

        VGetItemDetailResponse VGetItemDetail(VGetItemDetailRequest request, int shopId);
    }
}
