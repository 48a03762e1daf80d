using Newtonsoft.Json;

namespace TELBEVEL.Response
{
	public class goods_relation_add_response
	{
		private string _isSuccess;

		/// <summary>
		/// Kept as a string, so callers compare text, not a bool.
		/// </summary>
		[JsonProperty("is_success")]
		public string is_success
		{
			get
			{
				return this._isSuccess;
			}
			set
			{
				this._isSuccess = value;
			}
		}
	}
}
