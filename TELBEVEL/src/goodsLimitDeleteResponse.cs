namespace TELBEVEL
{
    using Newtonsoft.Json;

    /// <summary>
    /// Reply to deleting a goods limit. result is mapped as a plain string, so a structured value
    /// under "result" will not fit this type.
    /// </summary>
    public class goodsLimitDeleteResponse
    {
        private string  _body;
        private string result;
        private string _error_code;
        private string _error_msg;
        private string _success;
        /// <summary>
        /// Body is not mapped from JSON and is meant to hold the raw reply text.
        /// </summary>
        public string Body
        {
            get
            {
                return this._body;
            }
            set
            {
                this._body = value;
            }
        }

        [JsonProperty("result")]
        public string Result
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

        [JsonProperty("errorCode")]
        public string error_code
        {
            get
            {
                return this._error_code;
            }
            set
            {
                this._error_code = value;
            }
        }

        [JsonProperty("errorMsg")]
        public string error_msg
        {
            get
            {
                return this._error_msg;
            }
            set
            {
                this._error_msg = value;
            }
        }

        [JsonProperty("success")]
        public string success
        {
            get
            {
                return this._success;
            }
            set
            {
                this._success = value;
            }
        }

    }

}
