using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 阿里巴巴订单UPOPapi接口 
    /// </summary>
    public interface IAPIAlibabaOrder
    {
        /// <summary>
        /// 获取订单详情 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        TradeOrderDetailGetResponse GetTradeOrderDetailNew(TradeOrderDetailGetRequest request, int shopId);

        #region 订单
        /// <summary>
        /// 搜索订单 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        TradeOrderListGetResponse GetTradeOrderListNew(TradeOrderListGetRequest request, int shopId);

        /// <summary>
        /// 获取订单列表(老接口) 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        OldTradeOrderListGetResponse GetTradeOrderListOld(OldTradeOrderListGetRequest request, int shopId);
        /// <summary>
        /// 商家评价（信用反馈）
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        TradeOrderBatchRateResponse TradeOrderBatchRate(TradeOrderBatchRateRequest request, int shopId);
        #endregion

        #region 物流
        /// <summary>
        /// 获取发货地址列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        TradeFreightSendGoodsAddressListGetResponse GetTradeFreightSendGoodsAddressList(TradeFreightSendGoodsAddressListGetRequest request, int shopId);

        /// <summary>
        /// 批量获取物流操作轨迹 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        LogisticsTraceGetResponse GetLogisticsTrace(LogisticsTraceGetRequest request, int shopId);

        /// <summary>
        /// 线下物流发货通知 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        LogisticsOfflineSendResponse SendLogisticsOffline(LogisticsOfflineSendRequest request, int shopId);

        /// <summary>
        /// 获取物流公司列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        LogisticsCompaniesGetResponse GetLogisticsCompanies(LogisticsCompaniesGetRequest request, int shopId);

        /// <summary>
        /// 虚拟物流发货通知 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        LogisticsDummySendResponse SendLogisticsVirtual(LogisticsDummySendRequest request, int shopId);

        /// <summary>
        /// 获取某一买家订单物流总单号 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        LogisticsOrdersGetResponse GetLogisticsOrders(LogisticsOrdersGetRequest request, int shopId);

        #endregion
    }
}
