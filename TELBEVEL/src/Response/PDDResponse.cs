using Newtonsoft.Json;
using TELBEVEL;
using System;

namespace TELBEVEL.Response
{
	/// <summary>
	/// Abstract base: each concrete response adds its own payload property beside these shared
	/// code, message and error fields.
	/// </summary>
	[Serializable]
	public abstract class PDDResponse
	{
        private string _code;
        private string _message;
        private string _body;
        private errorResponse _errorResponse;

        [JsonProperty("code")]
		public string Code
		{
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }
        [JsonProperty("message")]
		public string message {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
		public string Body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
            }
        }
        /// <summary>
        /// Set only when the JSON carries an error_response object; when that key is absent it
        /// stays null after deserialization.
        /// </summary>
        [JsonProperty("error_response")]
        public errorResponse errorResponse
		{
            get
            {
                return _errorResponse;
            }
            set
            {
                _errorResponse = value;
            }
        }
    }
}
