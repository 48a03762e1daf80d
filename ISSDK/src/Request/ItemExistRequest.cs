namespace ISSDK.Request
{
    /// <summary>
    /// SysId defaults to 0 when unset.
    /// </summary>
    public class ItemExistRequest : BaseApiRequest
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
