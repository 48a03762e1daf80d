using VdianSdk.Response.Order;
using VdianSdk.Request.Order;
using VdianSdk.Response.Product;
using VdianSdk.Request.Product;

namespace VdianOrderServices
{
    /// <summary>
    /// 维店服务接口
    /// </summary>
    internal interface IVdianOrderService : Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// 发货
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VOrderDeliverResponse DeliverOrder(VOrderDeliverRequest request, int userID);

        /// <summary>
        /// 修改物流信息
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VOrderExpressModifyResponse ModifyOrderExpress(VOrderExpressModifyRequest request, int userID);

        /// <summary>
        /// 获取订单详情
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VOrderGetResponse GetOrderDetail(VOrderGetRequest request, int userID);

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VorderList1Response GetOrderList(VOrderList1Request request, int userID);

        /// <summary>
        /// 修改订单价格
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VOrderPriceModifyResponse ModifyOrderPrice(VOrderPriceModifyRequest request, int userID);

        /// <summary>
        /// 订单退款
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VOrderRefundResponse RefundOrder(VOrderRefundRequest request, int userID);

        /// <summary>
        /// 获取商品详情
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VGetProductItemResponse VGetProductItem(VGetProductItemRequest request, int userID);

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VGetProductItemListResponse VGetProductItemList(VGetProductItemListRequest request, int userID);

        /// <summary>
        /// 获取商品的详细信息
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        VGetItemDetailResponse VGetItemDetail(VGetItemDetailRequest request, int userID);
    }
}
