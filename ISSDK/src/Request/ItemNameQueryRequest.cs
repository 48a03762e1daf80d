namespace ISSDK.Request
{
    /// <summary>
    /// 查询商品名称相似的商品名称列表，指定返回最多条数
    /// </summary>
    public class ItemNameQueryRequest : BaseApiRequest
    {
        /// <summary>
        /// 类目相关key
        /// </summary>
        public string ItemNameKeys { get; set; }

        /// <summary>
        /// 排序的名称
        /// </summary>
        public string SortName { get; set; }

        /// <summary>
        /// 返回名称最大数量
        /// </summary>
        public int ReturnNameNum { get; set; }
    }
}
