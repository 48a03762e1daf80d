using VdianSdk;
using VdianSdk.Request.Order;
using VdianSdk.Request.Product;

namespace VdianAdapter
{
    /// <summary>
    /// Adapts the Vdian order service to IAPIVDianOrder: every call forwards the request and
    /// orderAccountId unchanged and returns the service's response as is.
    /// </summary>
    class VdianOrderApi : Renrafen.ToolBox.Tool.SysAPI.IAPIVDianOrder
    {
        VdianOrderService.IVdianOrderService orderService;

        /// <summary>
        /// tool is not checked here; a null one only fails when a method is first called.
        /// </summary>
        public VdianOrderApi(VdianOrderService.IVdianOrderService tool)
        {
            orderService = null;
            orderService = tool;
        }

        /// <summary>
        /// orderAccountId is passed through untouched; this class neither looks it up nor validates
        /// it.
        /// </summary>
        public VdianSdk.Response.Order.VOrderDeliverResponse DeliverOrder(VdianSdk.Request.Order.VOrderDeliverRequest request, int orderAccountId)
        {
            return orderService.DeliverOrder(request, orderAccountId);
        }

        public VdianSdk.Response.Order.VOrderExpressModifyResponse ModifyOrderExpress(VdianSdk.Request.Order.VOrderExpressModifyRequest request, int orderAccountId)
        {
            return orderService.ModifyOrderExpress(request, orderAccountId);
        }

        public VdianSdk.Response.Order.VOrderGetResponse GetOrderDetail(VdianSdk.Request.Order.VOrderGetRequest request, int orderAccountId)
        {
            return orderService.GetOrderDetail(request, orderAccountId);
        }

        public VdianSdk.Response.Order.VorderList1Response GetOrderList(VdianSdk.Request.Order.VOrderList1Request request, int orderAccountId)
        {
            return orderService.GetOrderList(request, orderAccountId);
        }

        public VdianSdk.Response.Order.VOrderPriceModifyResponse ModifyOrderPrice(VdianSdk.Request.Order.VOrderPriceModifyRequest request, int orderAccountId)
        {
            return orderService.ModifyOrderPrice(request, orderAccountId);
        }

        public VdianSdk.Response.Order.VOrderRefundResponse RefundOrder(VdianSdk.Request.Order.VOrderRefundRequest request, int orderAccountId)
        {
            return orderService.RefundOrder(request, orderAccountId);
        }

        /// <summary>
        /// Product reads and adds also go through the order service, with the same order account
        /// id.
        /// </summary>
        public VdianSdk.Response.Product.VGetProductItemResponse VGetProductItem(VdianSdk.Request.Product.VGetProductItemRequest request, int orderAccountId)
        {
            return orderService.VGetProductItem(request, orderAccountId);
        }

        public VdianSdk.Response.Product.VGetProductItemListResponse VGetProductItemList(VdianSdk.Request.Product.VGetProductItemListRequest request, int orderAccountId)
        {
            return orderService.VGetProductItemList(request, orderAccountId);
        }

        public VdianSdk.Response.Product.VGetItemDetailResponse VGetItemDetail(VdianSdk.Request.Product.VGetItemDetailRequest request, int orderAccountId)
        {
            return orderService.VGetItemDetail(request, orderAccountId);
        }

        public VdianSdk.Response.Product.VWareNewAddResponse VWareAdd(VdianSdk.Request.Product.VWareNewAddRequest request, int orderAccountId)
        {
            return orderService.VWareAdd(request, orderAccountId);
        }
    }
}
