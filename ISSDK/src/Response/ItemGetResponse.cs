namespace ISSDK.Response
{
    /// <summary>
    /// 获取宝贝详情返回数据
    /// </summary>
    public class ItemGetResponse : BaseApiResponse
    {
        /// <summary>
        /// 类目ID
        /// </summary>
        public int SysId;

        /// <summary>
        /// 客户唯一商品编码
        /// </summary>
        public string ItemKey;

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime;

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName;

        /// <summary>
        /// 基本信息JSON
        /// </summary>
        public string ItemBaseInfo;

        /// <summary>
        /// PC商品详情
        /// </summary>
        public string ItemPcDesc;

        /// <summary>
        /// 无线商品详情
        /// </summary>
        public string ItemMobileDesc;
    }
}
