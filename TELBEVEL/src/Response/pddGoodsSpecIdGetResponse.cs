using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    public class pddGoodsSpecIdGetResponse : PDDResponse
    {
        /// <summary>
        /// The binding follows the attribute's key, not the property name. Renaming the property is
        /// harmless, but editing the key string stops it binding.
        /// </summary>
        [JsonProperty("goods_spec_id_get_response")]
        public goods_spec_id_get_response goods_spec_get_response { get; set; }
    }
    public class goods_spec_id_get_response
    {
        [JsonProperty("parent_spec_id")]
        public string parent_spec_id { get; set; }

        [JsonProperty("spec_name")]
        public string spec_name { get; set; }

        [JsonProperty("spec_id")]
        public string spec_id { get; set; }
    }
}
