using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL.Response
{
    /// <summary>
    /// The JSON wrapper key goods_logistics_template_get_response maps onto UploadResult.
    /// </summary>
    public class pddLogisticsTemplateGetResponse : PDDResponse
    {
        /// <summary>
        /// goods_logistics_template_get_response
        /// </summary>
        [JsonProperty("goods_logistics_template_get_response")]
        public CastTemplateGet UploadResult { get; set; }
    }
    /// <summary>
    /// total_count is kept as a string. The list stays null when its key is absent from the reply.
    /// </summary>
    public class CastTemplateGet
    {
        /// <summary>
        /// 模板总数
        /// </summary>
        [JsonProperty("total_count")]
        public string total { get; set; }

        /// <summary>
        /// 物流成本模板列表
        /// </summary>
        [JsonProperty("logistics_template_list")]
        public IList<CostTemplate> costTemplateList { get; set; }
    }
    /// <summary>
    /// Template id and cost type are read as strings, so numeric values in the reply arrive as
    /// text.
    /// </summary>
    public class CostTemplate
    {
        /// <summary>
        /// 模板ID
        /// </summary>
        [JsonProperty("template_id")]
        public string costTemplateId { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        [JsonProperty("template_name")]
        public string costTemplateName { get; set; }

        /// <summary>
        /// 物流成本类型
        /// </summary>
        [JsonProperty("cost_type")]
        public string costType { get; set; }
    }
}
