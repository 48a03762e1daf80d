using System.Collections;
using System.Collections.Generic;
using TELBEVEL;
using TELBEVEL.Domain;
using TELBEVEL.Request;
using TELBEVEL.Response;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace TELBEVEL.Response
{
    /// <summary>
    /// Top API: pdd.goods.mall.template.get response.
    /// </summary>
    public class pddGoodsMallTemplateGetResponse : PDDResponse
    {
        /// <summary>
        /// mall_template_get_response
        /// </summary>
        [JsonProperty("mall_template_get_response")]
        public mall_template_get_response mall_template_get_response { get; set; }
    }

    /// <summary>
    /// Every field, including ids and timestamps, is declared as string, so numeric JSON values
    /// arrive as text and need parsing before arithmetic or comparison.
    /// </summary>
    public class mall_template_get_response
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("source_template_id")]
        public string source_template_id { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("cat_id")]
        public string cat_id { get; set; }

        [JsonProperty("cat_name")]
        public string cat_name { get; set; }

        /// <summary>
        /// (shop:店铺可见 market:跨店可见 hidden:完全隐藏 no:无权限时隐藏)
        /// </summary>
        [JsonProperty("dark_launch_type")]
        public string dark_launch_type { get; set; }

        [JsonProperty("dark_launch_rule")]
        public string dark_launch_rule { get; set; }

        /// <summary>
        /// Compared as strings, "10" orders before "9"; parse to a number before sorting.
        /// </summary>
        [JsonProperty("sort_order")]
        public string sort_order { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("created_at")]
        public string created_at { get; set; }

        [JsonProperty("updated_at")]
        public string updated_at { get; set; }

        [JsonProperty("creator_name")]
        public string creator_name { get; set; }

        /// <summary>
        /// Null when "modules" is absent, so check before iterating.
        /// </summary>
        [JsonProperty("modules")]
        public IList<mall_template_get_module> modules { get; set; }
    }
}
