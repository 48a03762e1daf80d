namespace ISSDK.Request
{
    /// <summary>
    /// 上传商品请求参数实体
    /// </summary>
    public class ItemUploadRequest : BaseApiRequest
    {
        /// <summary>
        /// 类目Id
        /// </summary>
        public int SysId { get; set; }
        /// <summary>
        /// 商品表示【主库表示】(客户唯一商品编码)
        /// </summary>
        public string ItemKey { get; set; }

        /// <summary>
        /// 排序名称
        /// </summary>
        public string SortName { get; set; }

        /// <summary>
        /// 商品名称Json[inekye:anme....](只需要一个值即可)
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 商品基础信息(包含颜色、尺码、重量)
        /// </summary>
        public string ItemBaseInfo { get; set; }

        /// <summary>
        /// 商品PC详情
        /// </summary>
        public string ItemPcDesc { get; set; }
        /// <summary>
        /// 商品无线详情
        /// </summary>
        public string ItemMobileDesc { get; set; }
    }
}
