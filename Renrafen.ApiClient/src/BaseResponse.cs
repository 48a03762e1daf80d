namespace Renrafen.ApiClient
{
	/// <summary>
	/// 返回基类
	/// </summary>
	public class BaseResponse
	{
		public bool IsError { get; set; }

		public string ErrorCode { get; set; }

		public string ErrorMessage { get; set; }

		public bool IsOk
		{
			get { return !IsError && string.IsNullOrEmpty(ErrorCode); }
		}
	}

	/// <summary>
	/// 数据传输对象基类
	/// </summary>
	public class BaseDTO
	{
	}

	/// <summary>
	/// 服务端错误代码
	/// </summary>
	public static class APIErrCode
	{
		/// <summary>
		/// 未订购服务或服务已过期
		/// </summary>
		public const string NoThisService = "1006";
	}
}
