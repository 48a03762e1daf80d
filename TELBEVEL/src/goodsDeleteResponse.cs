using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// 拼多多删除商品返回内容
    /// </summary>
    public class goodsDeleteResponse
    {
        private string m_body;
        /// <summary>
        /// 返回内容
        /// </summary>
        public string Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        /// <summary>
        /// All fields are strings, so JSON numbers or booleans arrive as text; test success and
        /// error_code as text, not typed values.
        /// </summary>
        [JsonProperty("result")]
        public string Result
        {
            get;
            set;
        }

        [JsonProperty("error_code")]
        public string error_code
        {
            get;
            set;
        }

        [JsonProperty("error_msg")]
        public string error_msg
        {
            get;
            set;
        }

        [JsonProperty("success")]
        public string success
        {
            get;
            set;
        }
    }
}
