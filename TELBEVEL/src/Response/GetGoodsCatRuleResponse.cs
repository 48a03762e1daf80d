using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 类目发布规则（pdd.goods.cat.rule.get）：类目的商品属性
    /// </summary>
    public class GetGoodsCatRuleResponse : PDDResponse
    {
        [JsonProperty("cat_rule_get_response")]
        public cat_rule_get_response Response { get; set; }
    }

    public class cat_rule_get_response
    {
        [JsonProperty("goods_properties_rule")]
        public goods_properties_rule goods_properties_rule { get; set; }
    }

    public class goods_properties_rule
    {
        [JsonProperty("properties")]
        public IList<goods_properties_rule_property> properties { get; set; }
    }

    /// <summary>
    /// 类目的一个商品属性
    /// </summary>
    public class goods_properties_rule_property
    {
        /// <summary>
        /// 属性id（模板属性id）
        /// </summary>
        [JsonProperty("ref_pid")]
        public string id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("required")]
        public bool required { get; set; }

        /// <summary>
        /// 最多可选几个值（大于1为多选）
        /// </summary>
        [JsonProperty("choose_max_num")]
        public int choose_max_num { get; set; }

        /// <summary>
        /// 可选的值，没有时手写
        /// </summary>
        [JsonProperty("values")]
        public IList<goods_properties_rule_value> values { get; set; }
    }

    public class goods_properties_rule_value
    {
        [JsonProperty("vid")]
        public string vid { get; set; }

        [JsonProperty("value")]
        public string value { get; set; }
    }
}
