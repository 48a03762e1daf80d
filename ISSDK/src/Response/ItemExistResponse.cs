namespace ISSDK.Response
{
    /// <summary>
    /// Uses public fields; Json.NET fills them by name, and absent members keep 0 or null.
    /// </summary>
    public class ItemExistResponse : BaseApiResponse
    {
        /// <summary>
        /// 类目Id
        /// </summary>
        public int SysId;

        /// <summary>
        /// 信息维护时间
        /// </summary>
        public string CreateTime;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string ItemKey;

        /// <summary>
        /// 商品名称(中文)
        /// </summary>
        public string ItemName;

        /// <summary>
        /// 排序名称(中文)
        /// </summary>
        public string SortName;
    }
}
