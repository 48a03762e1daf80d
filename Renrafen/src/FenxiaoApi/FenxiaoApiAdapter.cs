namespace FenxiaoApi
{
    /// <summary>
    /// Implements the Taobao distribution tool interface by passing every call straight to the
    /// injected service. Requests, shop IDs and responses go through unchanged, with no validation,
    /// retry or error handling here.
    /// </summary>
    internal class FenxiaoApiAdapter : Renrafen.ToolBox.Tool.IAPITaobaoFenxiao
    {
        private FenxiaoService.IFenxiaoService fenxiaoService;

        /// <param name="con"></param>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FenxiaoApiAdapter(FenxiaoService.IFenxiaoService con)
        {
            // Application startup runs before the service is stored. This happens every time an
            // adapter is constructed, so any setup it does must tolerate repeated calls.
            Core.AppStartup.Initialize();
            fenxiaoService = null;
            // The service is not null-checked. A null service is only noticed on the first API
            // call, as a NullReferenceException.
            fenxiaoService = con;
        }


        /// <summary>
        /// 获取淘宝分销订单
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoOrdersGetResponse GetFenxiaoOrders(global::Top.Api.Request.FenxiaoOrdersGetRequest req, int shopID)
        {
            // The request and shop ID go to the service exactly as given, and the service's
            // response comes back unchanged. A null request is the service's concern, not this
            // method's.
            return fenxiaoService.GetFenxiaoOrders(req, shopID);
        }
        /// <summary>
        /// 查询获得已经代理商品库存条码信息
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.ScitemOutercodeGetResponse GetScitemOutercode(global::Top.Api.Request.ScitemOutercodeGetRequest req, int shopID)
        {
            // Like every method in this class, this is a single forward, so exceptions thrown by
            // the service reach the caller untouched.
            return fenxiaoService.GetScitemOutercode(req, shopID);
        }

        /// <summary>
        /// 确认淘宝订单已付款
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoOrderConfirmPaidResponse ConfirmPaidFenxiaoOrder(global::Top.Api.Request.FenxiaoOrderConfirmPaidRequest req, int shopID)
        {
            return fenxiaoService.ConfirmPaidFenxiaoOrder(req, shopID);
        }

        /// <summary>
        /// 更新淘宝订单备注
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoOrderRemarkUpdateResponse UpdateFenxiaoOrderRemark(global::Top.Api.Request.FenxiaoOrderRemarkUpdateRequest req, int shopID)
        {
            return fenxiaoService.UpdateFenxiaoOrderRemark(req, shopID);
        }

        /// <summary>
        /// 获取淘宝 API分销商供应的商品分类
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoProductcatsGetResponse GetFenxiaoProductcats(global::Top.Api.Request.FenxiaoProductcatsGetRequest req, int shopID)
        {
            return fenxiaoService.GetFenxiaoProductcats(req, shopID);

        }

        /// <summary>
        /// 获得分销品列表信息
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoProductsGetResponse GetFenxiaoProducts(global::Top.Api.Request.FenxiaoProductsGetRequest req, int shopID)
        {
            return fenxiaoService.GetFenxiaoProducts(req, shopID);

        }

        /// <summary>
        /// 获得经销商向供应商的采购单信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="shopID"></param>
        /// <returns></returns>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoDealerRequisitionorderGetResponse GetDealerRequisitionorder(global::Top.Api.Request.FenxiaoDealerRequisitionorderGetRequest req, int shopID)
        {
            return fenxiaoService.GetDealerRequisitionorder(req, shopID);
        }

        /// <summary>
        /// 根据采购单状态查询采购单
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoDealerRequisitionorderQueryResponse QueryDealerRequisitionorder(global::Top.Api.Request.FenxiaoDealerRequisitionorderQueryRequest req, int shopID)
        {
            return fenxiaoService.QueryDealerRequisitionorder(req, shopID);

        }

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public global::Top.Api.Response.FenxiaoLoginUserGetResponse FenxiaoLoginUserGet(global::Top.Api.Request.FenxiaoLoginUserGetRequest req, int shopID)
        {
            return fenxiaoService.FenxiaoLoginUserGet(req, shopID);

        }
    }
}
