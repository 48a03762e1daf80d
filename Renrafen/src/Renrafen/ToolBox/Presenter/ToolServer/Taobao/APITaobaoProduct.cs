using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;

using Renrafen.CommonUtil;

using Renrafen.ToolBox.Tool;

using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService.ToolServer.Taobao;

namespace Renrafen.ToolBox.Presenter.ToolServer.Taobao
{
    /// <summary>
    /// Thin wrapper over the product service. Every call forwards the request and shopId unchanged.
    /// </summary>
    internal class APITaobaoProduct : IAPITaobaoProduct
    {
        /// <summary>
        /// 声明接口类：淘宝商品接口类
        /// </summary>
        private IAPITaobaoProductService _aPITaobaoProductService = null;

        /// <summary>
        /// All calls go through this one service instance.
        /// </summary>
        public APITaobaoProduct(IAPITaobaoProductService aPITaobaoProductService)
        {
            _aPITaobaoProductService = aPITaobaoProductService;
        }

        #region 添加商品ProductAdd(ProductAddRequest request, int shopId)

        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="request">传入查询条件</param>
        /// <returns>返回商品返回体</returns>
        public ProductAddResponse ProductAdd(ProductAddRequest request, int shopId)
        {
            // The service's response comes back as is, with no checks here.
            return _aPITaobaoProductService.ProductAdd(request, shopId);
        }

        #endregion
        #region 上传商品图片 ProductImgUpload(ProductImgUploadRequest request, int shopId)

        /// <summary>
        /// 上传商品图片响应对象
        /// </summary>
        /// <param name="request">传入查询条件</param>
        /// <returns>返回商品返回体</returns>
        public ProductImgUploadResponse ProductImgUpload(ProductImgUploadRequest request, int shopId)
        {
            // Image upload is delegated without checking the request first.
            return _aPITaobaoProductService.ProductImgUpload(request, shopId);
        }

        #endregion
        #region 上传商品属性图片 ProductPropimgUpload(ProductPropimgUploadRequest request, int shopId)

        /// <summary>
        /// 上传商品属性图片
        /// </summary>
        /// <param name="request">传入查询条件</param>
        /// <returns>返回商品返回体</returns>
        public ProductPropimgUploadResponse ProductPropimgUpload(ProductPropimgUploadRequest request, int shopId)
        {
            // Property image upload is forwarded unchanged. Errors surface in the service's
            // response.
            return _aPITaobaoProductService.ProductPropimgUpload(request, shopId);
        }

        #endregion
    }
}
