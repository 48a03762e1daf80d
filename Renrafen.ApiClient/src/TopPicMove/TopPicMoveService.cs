namespace Renrafen.ApiClient.TopPicMove
{
	/// <summary>
	/// 图片搬家服务：登记与查询上传额度
	/// </summary>
	public static class TopPicMoveService
	{
		public static string Domain { get; set; }

		public static SavePicUploadInfoResponse SavePicUploadInfo(string userCode, long totalSize, bool isAppendUsage, bool isVip, string sessionKey)
		{
			return new ServiceRequest<SavePicUploadInfoResponse>(Domain, "SavePicUploadInfo", "userCode", userCode, "totalSize", totalSize, "isAppendUsage", isAppendUsage, "isVip", isVip, "sessionKey", sessionKey).GetResponse();
		}

		public static GetPicUploadInfoResponse GetPicUploadInfo(int picUploadId)
		{
			return new ServiceRequest<GetPicUploadInfoResponse>(Domain, "GetPicUploadInfo", "picUploadId", picUploadId).GetResponse();
		}
	}

	public class SavePicUploadInfoResponse : BaseResponse
	{
		public int PicUploadId { get; set; }
	}

	public class GetPicUploadInfoResponse : BaseResponse
	{
		public string UserCode { get; set; }

		public long TotalSize { get; set; }
	}
}
