namespace TELBEVEL
{
    public class GetUploadSignResponse
    {
        /// <summary>
        /// With no JsonProperty attribute, Body binds only to a JSON key matching its own name and
        /// stays null otherwise.
        /// </summary>
        public string Body { get; set; }
              /// <summary>
              /// 结果
              /// </summary>
               [Newtonsoft.Json.JsonProperty(PropertyName = "result")]
            public uploadSignResult uploadSignResult { get; set; }

    /// <summary>
    /// 错误码
    /// </summary>
    [Newtonsoft.Json.JsonProperty(PropertyName = "error_code")]
        public string error_code { get; set; }
    ///<summary>
    /// 错误信息
    /// </summary>
    [Newtonsoft.Json.JsonProperty(PropertyName = "error_msg")]
        public string error_msg { get; set; }

    }
    /// <summary>
    /// The signature payload sits under result twice, as result.result.signature and
    /// result.result.url.
    /// </summary>
    public class uploadSignResult
    {
        /// <summary>
        /// 签名数据
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "result")]
        public data data { get; set; }
    }

    public class data
    {
        /// <summary>
        /// 签名
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "signature")]
        public string signature { get; set; }

        
        /// <summary>
        /// 地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "url")]
        public string url { get; set; }

    }
    
}
