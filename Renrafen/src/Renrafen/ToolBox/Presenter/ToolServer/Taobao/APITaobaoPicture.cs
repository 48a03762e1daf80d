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
    /// Thin wrapper over the picture service. Requests and shopId are passed through untouched.
    /// </summary>
    internal class APITaobaoPicture : IAPITaobaoPicture
    {
        /// <summary>
        /// 声明接口类：淘宝图片接口类
        /// </summary>
        private IAPITaobaoPictureService _aPITaobaoPictureService = null;

        public APITaobaoPicture(IAPITaobaoPictureService aPITaobaoPictureService)
        {
            _aPITaobaoPictureService = aPITaobaoPictureService;
        }

        #region 图片上传API入口API ApiInfo：UploadPicture(PictureUploadRequest request, int shopId)

        /// <summary>
        /// 图片上传API入口
        /// </summary>
        /// <param name="request">传入查询条件</param>
        /// <returns>返回图片上传返回体</returns>
        public PictureUploadResponse UploadPicture(PictureUploadRequest request, int shopId)
        {
            // The service's response comes back as is, with no error handling here.
            return _aPITaobaoPictureService.UploadPicture(request, shopId);
        }

        #endregion
        #region taobao.picture.category.get-获取图片空间分类

        /// <summary>
        /// 获取图片空间分类
        /// </summary>
        /// <param name="request">传入查询条件</param>
        /// <returns>返回图片空间分类返回体</returns>
        public PictureCategoryGetResponse GetPictureCategory(PictureCategoryGetRequest request, int shopId)
        {
            // Same pass-through: any error or empty result comes from the service.
            return _aPITaobaoPictureService.GetPictureCategory(request, shopId);
        }

        #endregion
    }
}
