using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using Newtonsoft.Json.Linq;

namespace TELBEVEL
{
    //上架执行结果
    public class OnSaleResult
    {
        /// <summary>
        /// Keeps the JSON "status" value as a string without parsing it.
        /// </summary>
        [JsonProperty("status")]
        public String status { get; set; }               //结果值
    }
}
