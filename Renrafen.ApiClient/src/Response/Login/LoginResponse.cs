using System;

namespace Renrafen.ApiClient.Response.Login
{
	/// <summary>
	/// 登录返回
	/// </summary>
	public class LoginResponse
	{
		public bool IsError { get; set; }

		public int ErrorCode { get; set; }

		public string ErrorMessage { get; set; }

		public string SubErrorCode { get; set; }

		public string SubErrorMessage { get; set; }

		public bool IsOk
		{
			get { return !IsError; }
		}

		public string UserName { get; set; }

		public string RealName { get; set; }

		public int UserLevel { get; set; }

		/// <summary>
		/// 使用期限
		/// </summary>
		public DateTime UsefulLife { get; set; }

		public string Sequence { get; set; }

		public string Key { get; set; }

		public string IV { get; set; }
	}
}
