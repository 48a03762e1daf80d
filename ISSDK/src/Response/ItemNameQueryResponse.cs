using System.Collections.Generic;

namespace ISSDK.Response
{
    /// <summary>
    /// ItemNameList stays null when the JSON omits it.
    /// </summary>
    public class ItemNameQueryResponse : BaseApiResponse
    {
        /// <summary>
        /// 提供的商品名称列表
        /// </summary>
        public List<string> ItemNameList;
    }
}
