namespace ISSDK.Request
{
    /// <summary>
    /// 获取宝贝详情请求实体
    /// </summary>
    public class ItemGetRequest : BaseApiRequest
    {
        /// <summary>
        /// 商品在商品库中ID
        /// </summary>
        public int SysId { get; set; }

        /// <summary>
        /// 商品标识
        /// </summary>
        public string ItemKey { get; set; }
    }
}
