using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 商品关联的外部商品
    /// </summary>
    public class pddGoodsGetRelationResponse : PDDResponse
    {
        [JsonProperty("goods_get_relation_response")]
        public List<goods_relation> Response { get; set; }
    }

    public class goods_relation
    {
        [JsonProperty("out_goods_id")]
        public string out_goods_id { get; set; }

        /// <summary>
        /// 外部平台：0 淘宝
        /// </summary>
        [JsonProperty("out_goods_platform")]
        public string out_goods_platform { get; set; }
    }
}
