namespace ISSDK.Request
{
    /// <summary>
    /// 商品匹配请求实体
    /// </summary>
    public class ItemSearchRequest : BaseApiRequest
    {
        /// <summary>
        /// 类目id
        /// </summary>
        public int SysId { get; set; }

        /// <summary>
        /// 商品名称Key集合(逗号左边为英文，右边为中文)
        /// </summary>
        public string ItemNameKeys { get; set; }

        /// <summary>
        /// 返回商品名称列别中数量限制
        /// </summary>
        public int ReturnNameNum { get; set; }
    }
}
