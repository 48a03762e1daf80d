using Renrafen.ToolBox.Common;
using Alibaba.Api;
using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace AlibabaApiCore
{
    /// <summary>
    /// 阿里巴巴商品服务接口
    /// </summary>
    internal interface IAlibabaOfferService : IServiceBase
    {
        /// <summary>
        /// 查询发布中的宝贝列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferGetPublishOfferListResponse PublishOfferListGet(OfferGetPublishOfferListRequest request, int userID);

        /// <summary>
        /// 查询全部宝贝列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferGetAllOfferListResponse AllOfferListGet(OfferGetAllOfferListRequest request, int userID);

        /// <summary>
        /// 根据宝贝id获取宝贝详细信息
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferGetResponse OfferGet(OfferGetRequest request, int userID);

        /// <summary>
        /// 查询类目下的可发布属性
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        ProductAttributesGetResponse ProductAttributesGet(ProductAttributesGetRequest request, int userID);

        /// <summary>
        /// 根据宝贝id修改产品库存
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferModifyStockResponse OfferModifyStock(OfferModifyStockRequest request, int userID);

        /// <summary>
        /// 修改宝贝的增值服务类型
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferModifyIncrementResponse OfferModifyIncrement(OfferModifyIncrementRequest request, int userID);

        /// <summary>
        /// 修改产品信息
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferModifyResponse OfferModify(OfferModifyRequest request, int userID);

        /// <summary>
        /// 发布一个新的宝贝
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferNewResponse OfferNew(OfferNewRequest request, int userID);

        /// <summary>
        /// 批量修改宝贝列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OffersModifyResponse OffersModify(OffersModifyRequest request, int userID);

        /// <summary>
        /// 批量删除产品
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        OfferDeleteResponse OfferDelete(OfferDeleteRequest request, int userID);

        /// <summary>
        /// 查找自定义分类
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int userID);

        /// <summary>
        /// 查询相册列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int userID);

        /// <summary>
        /// 相册内图片分页查询
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int userID);

        /// <summary>
        /// 上传一张图片到相册
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int userID);

        /// <summary>
        /// 运费模板列表查询
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="userID">用户ID</param>
        /// <returns>返回对象</returns>
        DeliveryTemplateListResponse DeliveryTemplateList(DeliveryTemplateListRequest request, int userID);
    }
}
