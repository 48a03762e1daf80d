using System;

namespace Renrafen.ApiClient.Service
{
	/// <summary>
	/// 账号服务：订购信息、在线确认、消息
	/// </summary>
	public static class UserService
	{
		public static string Domain { get; set; }

		/// <summary>
		/// 取账号对某产品的订购信息（到期时间、版本）
		/// </summary>
		public static GetUserServiceResponse GetUserService(string sequence, string productCode, string shopName, bool isTrial)
		{
			return new ServiceRequest<GetUserServiceResponse>(Domain, "GetUserService", "sequence", sequence, "productCode", productCode, "shopName", shopName, "isTrial", isTrial).GetResponse();
		}

		/// <summary>
		/// 在线确认
		/// </summary>
		public static BaseResponse OnlineConfirm(string sequence)
		{
			return new ServiceRequest<BaseResponse>(Domain, "OnlineConfirm", "sequence", sequence).GetResponse();
		}

		/// <summary>
		/// 取上次获取后的新消息
		/// </summary>
		public static GetUserMsgsResponse GetUserMsgsNew(int appId, string sequence, DateTime lastTime, string type)
		{
			return new ServiceRequest<GetUserMsgsResponse>(Domain, "GetUserMsgsNew", "appId", appId, "sequence", sequence, "lastTime", lastTime.ToString("yyyy-MM-dd HH:mm:ss"), "type", type).GetResponse();
		}

		/// <summary>
		/// 账号是否在白名单中（白名单中的账号不需订购）
		/// </summary>
		public static InWhiteListResponse InWhiteList(string sequence)
		{
			return new ServiceRequest<InWhiteListResponse>(Domain, "InWhiteList", "sequence", sequence).GetResponse();
		}

		/// <summary>
		/// 上传操作日志
		/// </summary>
		public static BaseResponse UploadSysLog(string userId, string url, string method, string createTime, string tradeIds)
		{
			return new ServiceRequest<BaseResponse>(Domain, "UploadSysLog", "userId", userId, "url", url, "method", method, "createTime", createTime, "tradeIds", tradeIds).GetResponse();
		}
	}

	public class GetUserServiceResponse : BaseResponse
	{
		/// <summary>
		/// 到期时间
		/// </summary>
		public string ExpiryDate { get; set; }

		/// <summary>
		/// 版本名称
		/// </summary>
		public string LimitsName { get; set; }

		/// <summary>
		/// 版本号
		/// </summary>
		public string VersionNum { get; set; }
	}

	public class InWhiteListResponse : BaseResponse
	{
		public bool InWhiteList { get; set; }
	}

	public class GetUserMsgsResponse : BaseResponse
	{
		public Msg[] MsgList { get; set; }

		public string LastUpdateTime { get; set; }
	}

	/// <summary>
	/// 消息
	/// </summary>
	public class Msg
	{
		public int Id { get; set; }
		public string Title { get; set; }
		public string Content { get; set; }
		public string CrtDate { get; set; }
		public int IsDo { get; set; }
		public int IsRead { get; set; }
		public int IsReadDel { get; set; }
		public int IsSendDel { get; set; }
		public string Receiver { get; set; }
		public int ReId { get; set; }
		public string Sender { get; set; }
		public string SenderName { get; set; }
	}
}
