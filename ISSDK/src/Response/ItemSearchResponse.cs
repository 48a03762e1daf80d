using System.Collections.Generic;

namespace ISSDK.Response
{
    /// <summary>
    /// 获取一个商品的SysId返回数据
    /// </summary>
    public class ItemSearchResponse : BaseApiResponse
    {
        /// <summary>
        /// 类目Id
        /// </summary>
        public int SysId { get; set; }

        /// <summary>
        /// ItemNameKeys中匹配的Key的名称（英文:中文）
        /// </summary>
        public Dictionary<string, string> KeyToNameDic { get; set; }

    }
}
