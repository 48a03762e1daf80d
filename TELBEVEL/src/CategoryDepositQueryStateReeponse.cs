using Newtonsoft.Json;

namespace TELBEVEL
{

	/// <summary>
	///    商品分类保证金扣费状态查询响应
	/// </summary>
	public class CategoryDepositQueryStateReeponse
	{

		/// <summary>
		///    响应Body
		/// </summary>
		public string Body { get; set; }

		/// <summary>
		///    错误代码
		/// </summary>
		[JsonProperty("errorCode")]
		public string error_code { get; set; }

		/// <summary>
		///    错误描述
		/// </summary>
		[JsonProperty("errorMsg")]
		public string error_msg { get; set; }

		/// <summary>
		///    是否是成功响应
		/// </summary>
		[JsonProperty("success")]
		public string success { get; set; }


	}
}
