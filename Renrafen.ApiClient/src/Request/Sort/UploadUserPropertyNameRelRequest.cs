using Renrafen.ApiClient.Response.Sort;

namespace Renrafen.ApiClient.Request.Sort
{
	/// <summary>
	/// 上传用户的属性名称对应
	/// </summary>
	public class UploadUserPropertyNameRelRequest : BaseRequest<UploadUserPropertyNameRelResponse>
	{
		public UploadUserPropertyNameRelRequest(string domainName) : base(domainName, "UploadUserPropertyNameRel")
		{
		}

		public string PropertyName1 { get; set; }

		public string PropertyName2 { get; set; }

		public string Sequence { get; set; }

		protected override void AddParms()
		{
			AddStringParm("propertyName1", PropertyName1);
			AddStringParm("propertyName2", PropertyName2);
			AddStringParm("sequence", Sequence);
		}
	}
}

namespace Renrafen.ApiClient.Response.Sort
{
	public class UploadUserPropertyNameRelResponse : BaseResponse
	{
	}
}
