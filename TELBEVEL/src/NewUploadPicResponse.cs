namespace TELBEVEL
{
    using Newtonsoft.Json;

    /// <summary>
    /// Reply to a picture upload. Body is not mapped from JSON. It is filled by the caller with the
    /// raw reply text.
    /// </summary>
    public class NewUploadPicResponse
    {
        private string _body;
        private uploadResult result;
        private string _error_code;
        private string _error_msg;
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
        public uploadResult UploadResult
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
        /// These error keys are snake_case ("error_code", "error_msg"), unlike the camelCase keys
        /// ("errorCode", "errorMsg") used by other response types.
        /// </summary>
        [JsonProperty("error_code")]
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

        [JsonProperty("error_msg")]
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

    }

    /// <summary>
    /// width and height are kept as strings. Parse them before doing arithmetic, for example "800"
    /// to 800.
    /// </summary>
    public class uploadResult
    {
        private string _url;
        private string _width;
        private string _height;
        [JsonProperty("url")]
        public string url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
            }
        }

        [JsonProperty("width")]
        public string width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }

        [JsonProperty("height")]
        public string height
        {
            get
            {
                return this._height;
            }
            set
            {
                this._height = value;
            }
        }

    }

}
