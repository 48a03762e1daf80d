using Alibaba.Api.Request;
using Alibaba.Api.Response;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 阿里巴巴商品UPOPapi接口
    /// </summary>
    public interface IAPIAlibabaItem
    {
        /// <summary>
        /// 获取已代发布的offer信息 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        OfferGetPublishOfferListResponse PublishOfferListGet(OfferGetPublishOfferListRequest request, int shopId);

        /// <summary>
        ///  已发布的offer信息列表 
        /// </summary>
        /// <returns></returns>
        OfferGetAllOfferListResponse AllOfferListGet(OfferGetAllOfferListRequest request, int shopId);

        /// <summary>
        /// 根据offer的id获取offer的详情（查询自己发布的一个offer）
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        OfferGetResponse OfferGet(OfferGetRequest request, int shopId);

        /// <summary>
        /// 获取属性本地路径 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        ProductAttributesGetResponse ProductAttributesGet(ProductAttributesGetRequest request, int shopId);

        /// <summary>
        /// 修改offer的库存 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        OfferModifyStockResponse OfferModifyStock(OfferModifyStockRequest request, int shopId);

        /// <summary>
        /// 批量修改offer的库存
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        OfferModifyIncrementResponse OfferModifyIncrement(OfferModifyIncrementRequest request, int shopId);

        /// <summary>
        /// 修改offer 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
          OfferModifyResponse OfferModify(OfferModifyRequest request, int shopId);

        /// <summary>
         /// 发布一个新的offer 
         /// Sample ：1688.product.offer.new-1 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        OfferNewResponse OfferNew(OfferNewRequest request, int shopId);

        /// <summary>
        /// 批量修改offer的详情
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
          OffersModifyResponse OffersModify(OffersModifyRequest request, int shopId);

        /// <summary>
         /// 商家自主删除在线的产品 
         /// Sample ：1688.product.offer.delete-2 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        OfferDeleteResponse OfferDelete(OfferDeleteRequest request, int shopId);

        /// <summary>
        /// 按照叶子id获取用户的自定义目录 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        CategoryGetSelfCatlistResponse CategoryGetSelfCatlist(CategoryGetSelfCatlistRequest request, int shopId);

        /// <summary>
        /// 获取用户的相册列表 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        IbankAlbumListResponse IbankAlbumList(IbankAlbumListRequest request, int shopId);

        /// <summary>
        /// 获取用户相册下的图片 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        IbankAlbumGetResponse IbankAlbumGet(IbankAlbumGetRequest request, int shopId);

        /// <summary>
        /// 上传11.2以前的图片 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        IbankImageUploadResponse IbankImageUpload(IbankImageUploadRequest request, int shopId);

        /// <summary>
        /// App模板列表服务 
        /// </summary>
        /// <param name="request"></param>
        /// <param name="shopId"></param>
        /// <returns></returns>
        DeliveryTemplateListResponse DeliveryTemplateList(DeliveryTemplateListRequest request, int shopId);



    }
}
