using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// Each method gets the Top client for shopId and sends the request through ExecuteWithRetry.
    /// The response is returned as is, with no checks in this class.
    /// </summary>
    class APITaobaoProductService : IAPITaobaoProductService
    {
        #region 发布商品
        public ProductAddResponse ProductAdd(ProductAddRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<ProductAddResponse>(request);
        }
        public ProductImgUploadResponse ProductImgUpload(ProductImgUploadRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<ProductImgUploadResponse>(request);
        }
        public ProductPropimgUploadResponse ProductPropimgUpload(ProductPropimgUploadRequest request, int shopId)
        {
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return client.ExecuteWithRetry<ProductPropimgUploadResponse>(request);
        }
        #endregion
    }
}
