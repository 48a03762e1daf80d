using System;
using System.Collections.Generic;
using Renrafen.ApiClient.Response.SortMapping;

namespace Renrafen.ApiClient.Request.SortMapping
{
	/// <summary>
	/// 上传用户的类目对应
	/// </summary>
	public class UserSortRelUploadRequest : BaseRequest<UserSortRelUploadResponse>
	{
		public UserSortRelUploadRequest(string domainName) : base(domainName, "UserSortRelUpload")
		{
		}

		public string SortId1 { get; set; }

		public string SortId2 { get; set; }

		public string Sequence { get; set; }

		protected override void AddParms()
		{
			AddStringParm("sortId1", SortId1);
			AddStringParm("sortId2", SortId2);
			AddStringParm("sequence", Sequence);
		}
	}

	/// <summary>
	/// 取用户在某时间后变动的类目对应
	/// </summary>
	public class UserSortRelGetListRequest : BaseRequest<UserSortRelGetListResponse>
	{
		public UserSortRelGetListRequest(string domainName) : base(domainName, "UserSortRelGetList")
		{
		}

		public bool IsGZip { get; set; }

		public string Sequence { get; set; }

		public DateTime StartTime { get; set; }

		protected override void AddParms()
		{
			AddStringParm("sequence", Sequence);
			AddStringParm("startTime", StartTime.ToString("yyyy-MM-dd HH:mm:ss"));
		}
	}
}

namespace Renrafen.ApiClient.Response.SortMapping
{
	public class UserSortRelUploadResponse : BaseResponse
	{
	}

	public class UserSortRelGetListResponse : BaseResponse
	{
		public IList<UserSortRelDTO> UserSortRelList { get; set; }

		public string LastUpdateTime { get; set; }
	}

	/// <summary>
	/// 用户类目对应
	/// </summary>
	public class UserSortRelDTO : BaseDTO
	{
		public int Id { get; set; }

		public int Sortid1 { get; set; }

		public int Sortid2 { get; set; }

		public int Del { get; set; }
	}
}
