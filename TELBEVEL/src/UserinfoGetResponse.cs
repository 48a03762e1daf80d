namespace TELBEVEL
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Reply holding the current user's info. Body is not mapped from JSON. The property names
    /// error_code and error_msg read the camelCase keys "errorCode" and "errorMsg".
    /// </summary>
    public class UserinfoGetResponse
    {
        private string _body;
        private UserinfoGetResponseResult result;
        private string _error_code;
        private string _error_msg;
        private string _success;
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
        public UserinfoGetResponseResult Result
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

        /// <summary>
        /// success is typed as a string, not a bool, so checks must compare text rather than test
        /// truth.
        /// </summary>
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

    /// <summary>
    /// mall_id appears both here and inside Mall. Each is mapped from its own key and nothing here
    /// keeps the two in step.
    /// </summary>
    public class UserinfoGetResponseResult
    {
        private string _username;
        private string _id;
        private string _mall_id;
        private Mall mall;
        private IList<string> _staple;
        [JsonProperty("username")]
        public string username
        {
            get
            {
                return this._username;
            }
            set
            {
                this._username = value;
            }
        }

        [JsonProperty("id")]
        public string id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        [JsonProperty("mall_id")]
        public string mall_id
        {
            get
            {
                return this._mall_id;
            }
            set
            {
                this._mall_id = value;
            }
        }

        [JsonProperty("mall")]
        public Mall Mall
        {
            get
            {
                return this.mall;
            }
            set
            {
                this.mall = value;
            }
        }

        /// <summary>
        /// Nothing here initialises staple, so it stays null unless the reply sets it. Check for
        /// null before iterating.
        /// </summary>
        [JsonProperty("staple")]
        public IList<string> staple
        {
            get
            {
                return this._staple;
            }
            set
            {
                this._staple = value;
            }
        }

    }

    /// <summary>
    /// Nested mall object of the user info result. Both fields are plain strings.
    /// </summary>
    public class Mall
    {
        private string _mall_name;
        private string _mall_id;
        [JsonProperty("mall_name")]
        public string mall_name
        {
            get
            {
                return this._mall_name;
            }
            set
            {
                this._mall_name = value;
            }
        }

        [JsonProperty("mall_id")]
        public string mall_id
        {
            get
            {
                return this._mall_id;
            }
            set
            {
                this._mall_id = value;
            }
        }

    }

}
