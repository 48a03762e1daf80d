using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 类目商品规格（pdd.goods.spec.get）
    /// </summary>
    public class pddGoodsSpecGetResponse : PDDResponse
    {
        [JsonProperty("goods_spec_get_response")]
        public goods_spec_get_response Response { get; set; }
    }

    public class goods_spec_get_response
    {
        [JsonProperty("goods_spec_list")]
        public IList<goods_spec> goods_spec_list { get; set; }
    }

    public class goods_spec
    {
        [JsonProperty("parent_spec_id")]
        public string parent_spec_id { get; set; }

        [JsonProperty("parent_spec_name")]
        public string parent_spec_name { get; set; }
    }
}
