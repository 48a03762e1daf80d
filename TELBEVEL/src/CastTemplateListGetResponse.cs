using System.Collections.Generic;
using Renrafen.CommonUtil;
using Newtonsoft.Json;
using System.Collections;

namespace TELBEVEL
{
    public class CastTemplateListGetResponse
    {
        public string Body { get; set; }
        [JsonProperty(PropertyName = "result")]
        public CastTemplateGet UploadResult { get; set; }

        [JsonProperty(PropertyName = "errorCode")]
        public string error_code { get; set; }

        [JsonProperty(PropertyName = "errorMsg")]
        public string error_msg { get; set; }
    }

    public class CastTemplateGet
    {
        [JsonProperty(PropertyName = "total")]
        public string total { set; get; }

        [JsonProperty(PropertyName = "list")]
        public IList<CostTemplate> costTemplateList { set; get; }
    }

    public class CostTemplate
    {
        
        [JsonProperty(PropertyName = "costTemplateId")]
        public string costTemplateId { set; get; }

        [JsonProperty(PropertyName = "costTemplateName")]
        public string costTemplateName { set; get; }
       
        [JsonProperty(PropertyName = "updateTime")]
        public string updateTime { set; get; }
        
        [JsonProperty(PropertyName = "costType")]
        public string costType { set; get; }
    }
}
