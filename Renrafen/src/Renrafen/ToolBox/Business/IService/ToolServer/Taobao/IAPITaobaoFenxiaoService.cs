using Top.Api.Request;
using Top.Api.Response;
using Renrafen.ToolBox.Common;
namespace Renrafen.ToolBox.Business.IService.ToolServer.Taobao
{
    /// <summary>
    /// Wraps Top.Api Fenxiao calls; every method takes the Top.Api request plus the id of the shop
    /// to issue it for, and returns the matching Top.Api response type.
    /// </summary>
    interface IAPITaobaoFenxiaoService : IServiceBase
    {
        FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(FenxiaoLoginUserGetRequest request, int shopId);

        /// <summary>
        /// 获取供应商订单列表
        /// </summary>
        FenxiaoOrdersGetResponse GetFenxiaoOrders(FenxiaoOrdersGetRequest request, int shopId);

        /// <summary>
        /// 添加分销售后留言
        /// </summary>
        FenxiaoRefundMessageAddResponse AddFenxiaoRefundMessage(FenxiaoRefundMessageAddRequest request, int shopId);

        /// <summary>
        /// 分销售后服务列表
        /// </summary>
        FenxiaoRefundMessageGetResponse GetFenxiaoRefundMessage(FenxiaoRefundMessageGetRequest request, int shopId);

        /// <summary>
        /// 商品查作编码
        /// </summary>
        ScitemOutercodeGetResponse GetScitemOutercode(ScitemOutercodeGetRequest request, int shopId);

        /// <summary>
        /// 合并付款
        /// </summary>
        FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(FenxiaoOrderConfirmPaidRequest request, int shopId);

        /// <summary>
        /// 分销订单发消息
        /// </summary>
        FenxiaoOrderMessageAddResponse AddFenxiaoOrderMessage(FenxiaoOrderMessageAddRequest request, int shopId);

        /// <summary>
        /// 修改分销订单备忘旗帜
        /// </summary>
        FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(FenxiaoOrderRemarkUpdateRequest request, int shopId);

        /// <summary>
        /// 获取后台供货市场一级类目
        /// </summary>
        FenxiaoProductcatsGetResponse GetFenxiaoProductcats(FenxiaoProductcatsGetRequest request, int shopId);

        /// <summary>
        /// 查询供应商的货品列表
        /// </summary>
        FenxiaoProductsGetResponse GetFenxiaoProducts(FenxiaoProductsGetRequest request, int shopId);

        /// <summary> 
        /// 分销查询指定采购单API
        /// </summary>
        FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(FenxiaoDealerRequisitionorderGetRequest request, int shopId);

        /// <summary>
        /// 获取供应商CBU采购单列表，分销商接口
        /// </summary>
        FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(FenxiaoDealerRequisitionorderQueryRequest request, int shopId);
    }
}
