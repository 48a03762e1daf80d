using Renrafen.ApiClient.Response.Login;

namespace Renrafen.ApiClient.Request.Login
{
	/// <summary>
	/// 账号登录（密码为MD5）
	/// </summary>
	public class LoginRequest : BaseRequest<LoginResponse>
	{
		public LoginRequest(string domainName) : base(domainName, "Login")
		{
		}

		public string UserName { get; set; }

		public string Password { get; set; }

		protected override void AddParms()
		{
			AddStringParm("userName", UserName);
			AddStringParm("pwd", Password);
		}
	}

	/// <summary>
	/// 已登录账号的安全验证
	/// </summary>
	public class LoginSafeRequest : BaseRequest<LoginResponse>
	{
		public LoginSafeRequest(string domainName) : base(domainName, "LoginSafe")
		{
		}

		public string UserName { get; set; }

		public string Sequence { get; set; }

		protected override void AddParms()
		{
			AddStringParm("userName", UserName);
			AddStringParm("sequence", Sequence);
		}
	}
}
