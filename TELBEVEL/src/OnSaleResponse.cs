using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Newtonsoft.Json maps the reply's snake_case keys onto these properties through the
    /// JsonProperty names, so renaming a C# property leaves the mapping intact.
    /// </summary>
    public class OnSaleResponse
    {
        private string body;
        private string errorCode;
        private string errorMsg;
        private OnSaleResult result;
        private string successValue;

        /// <summary>
        /// Body has no JsonProperty, so Newtonsoft matches it by its own name.
        /// </summary>
        public string Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }


        [JsonProperty("error_code")]
        public string error_code
        {
            get
            {
                return this.errorCode;
            }
            set
            {
                this.errorCode = value;
            }
        }

        [JsonProperty("error_msg")]
        public string error_msg
        {
            get
            {
                return this.errorMsg;
            }
            set
            {
                this.errorMsg = value;
            }
        }

        [JsonProperty("result")]
        public OnSaleResult Result
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }

        /// <summary>
        /// Success is held as a string, so callers compare text rather than a bool.
        /// </summary>
        [JsonProperty("success")]
        public string success
        {
            get
            {
                return this.successValue;
            }
            set
            {
                this.successValue = value;
            }
        }
    }
}
