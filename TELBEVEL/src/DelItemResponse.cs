namespace TELBEVEL
{
	public class DelItemResponse
	{
		private string _body;

		private string _content;

		private string _result;

		private string _errorCode;

		private string _errorMsg;

		/// <summary>
		/// Body has no JsonProperty, so Newtonsoft binds it by its own name.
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

		[Newtonsoft.Json.JsonProperty("content")]
		public string content
		{
			get
			{
				return this._content;
			}
			set
			{
				this._content = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("result")]
		public string result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}

		/// <summary>
		/// Every field stays a string, so error codes are never parsed to numbers here.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("error_code")]
		public string error_code
		{
			get
			{
				return this._errorCode;
			}
			set
			{
				this._errorCode = value;
			}
		}

		[Newtonsoft.Json.JsonProperty("error_msg")]
		public string error_msg
		{
			get
			{
				return this._errorMsg;
			}
			set
			{
				this._errorMsg = value;
			}
		}
	}
}
