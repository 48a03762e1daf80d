using VdianSdk.Request.Order;
using VdianSdk.Response.Order;
using VdianSdk.Request.Product;
using VdianSdk.Response.Product;
using VdianSdk.Response;

namespace Renrafen.ToolBox.Tool.SysAPI
{
    /// <summary>
    /// Every call takes the shop id next to the request, so the shop is chosen per call and not per
    /// instance.
    /// </summary>
    public interface IAPIVDianOrder
    {
        VOrderDeliverResponse DeliverOrder(VOrderDeliverRequest request, int shopId);

        VOrderExpressModifyResponse ModifyOrderExpress(VOrderExpressModifyRequest request, int shopId);

        VOrderGetResponse GetOrderDetail(VOrderGetRequest request, int shopId);

        VorderList1Response GetOrderList(VOrderList1Request request, int shopId);

        VOrderPriceModifyResponse ModifyOrderPrice(VOrderPriceModifyRequest request, int shopId);

        VOrderRefundResponse RefundOrder(VOrderRefundRequest request, int shopId);

        /// <summary>
        /// The product calls take the shop id in the same way as the order calls above.
        /// </summary>
        VGetProductItemResponse VGetProductItem(VGetProductItemRequest request, int shopId);

        VGetProductItemListResponse VGetProductItemList(VGetProductItemListRequest request, int shopId);

        VGetItemDetailResponse VGetItemDetail(VGetItemDetailRequest request, int shopId);

        /// <summary>
        /// 新增商品
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        VWareNewAddResponse VWareAdd(VWareNewAddRequest request, int shopId);
    }
}
