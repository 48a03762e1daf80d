using Newtonsoft.Json;
namespace TELBEVEL
{
    /// <summary>
    /// Result and error_code are kept as strings, so numeric codes are compared as text.
    /// </summary>
    public class getCaptchaCodeResponse
    {
        /// <summary>
        /// Body has no JsonProperty name, unlike the fields below it.
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 返回结构
        /// </summary>
        [JsonProperty("data")]
        public CaptchaCodeData CaptchaCodeData { get; set; }        //返回结构
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("result")]
        public string Result { get; set; }        //状态
        /// <summary>
        /// 具体状态码
        /// </summary>
        [JsonProperty("error_code")]
        public string error_code { get; set; }        //具体状态码
        /// <summary>
        /// 具体状态说明
        /// </summary>
        [JsonProperty("error_msg")]
        public string error_msg { get; set; }        //具体状态说明
    }

    /// <summary>
    /// 验证码返回结构说明
    /// </summary>
    public class CaptchaCodeData
    {
        /// <summary>
        /// 验证码唯一标志
        /// </summary>
        [JsonProperty("token")]
        public string token { get; set; }
        /// <summary>
        /// 验证码图片base64编码串
        /// </summary>
        [JsonProperty("image")]
        public string image { get; set; }
    }
}
