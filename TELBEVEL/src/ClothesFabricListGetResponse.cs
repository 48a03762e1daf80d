using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
namespace TELBEVEL
{
    /// <summary>
    /// Body has no JsonProperty attribute, so deserialization fills it only if the JSON itself has
    /// a matching "body" key.
    /// </summary>
    public class ClothesFabricListGetResponse
    {
        /// <summary>
        /// 原始返回包
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// Bound to the "data" key; stays null when that key is missing or null.
        /// </summary>
        [JsonProperty("data")]
        public IList<ClothesFabric> clothesFabricList { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty("error_code")]
        public string error_code{ get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty("error_msg")]
        public string error_msg{ get; set; }
    }

    public class ClothesFabric
    {
        /// <summary>
        /// 服装面料编码
        /// </summary>
        [JsonProperty("code")]
        public string code { get; set; }
        /// <summary>
        /// 服装面料描述
        /// </summary>
        [JsonProperty("desc")]
        public string desc { get; set; }
    }
}
