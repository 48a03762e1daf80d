using System;
using Renrafen.ApiClient.Response.ErrorInfo;

namespace Renrafen.ApiClient.Request.ErrorInfo
{
	/// <summary>
	/// 上传客户端异常日志
	/// </summary>
	public class AddUserErrorLogRequest : BaseRequest<AddUserErrorLogResponse>
	{
		public AddUserErrorLogRequest(string domainName) : base(domainName, "AddUserErrorLog")
		{
		}

		public string ErrorInfo { get; set; }

		public DateTime ErrorTime { get; set; }

		public string Sequence { get; set; }

		protected override void AddParms()
		{
			AddStringParm("errorInfo", ErrorInfo);
			AddStringParm("errorTime", ErrorTime.ToString("yyyy-MM-dd HH:mm:ss"));
			AddStringParm("sequence", Sequence);
		}
	}
}

namespace Renrafen.ApiClient.Response.ErrorInfo
{
	public class AddUserErrorLogResponse : BaseResponse
	{
	}
}
