namespace TELBEVEL
{
    /// <summary>
    /// Error fields bind to the camelCase keys errorCode and errorMsg, unlike the snake_case
    /// error_code and error_msg read by GetUploadSignResponse.
    /// </summary>
    public class GetCreateBySnResponse
    {
        public string Body { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorCode")]
        public string error_code { get; set; }
        ///<summary>
        /// 错误信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "errorMsg")]
        public string error_msg { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "result")]
        public GetCreateBySnResponseResult GetCreateBySnResponseResult { get; set; }

    }

    /// <summary>
    /// The JSON key is goods_commit_id; goods_id is only the C# property name.
    /// </summary>
    public class GetCreateBySnResponseResult
    {
        /// <summary>
        /// 商品提交id
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "goods_commit_id")]
        public string goods_id { get; set; }
    }
}
