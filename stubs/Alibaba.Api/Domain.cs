// Stand-in for the 1688 open-platform SDK: its domain types, only those that the repo names, with the members that its callers use.
using System.Collections.Generic;
using AlibabaSdk.Domain.AppExpireGet;

namespace Alibaba.Api.Domain
{
	/// <summary>One entry of a response's list of responses: its status and its result.</summary>
	public class ResponseItem<T>
	{
		public ResponseStatus Status { get; set; }
		public T Result { get; set; }
	}

	/// <summary>A result: whether the call succeeded, and what it returned.</summary>
	public class ResultData<T>
	{
		public bool Success { get; set; }
		public T Result { get; set; }
		public T ToReturn { get; set; }
	}

	public class DeliveryTemplateResult
	{
		public long TemplateId { get; set; }
		public string TemplateName { get; set; }
	}

	public class Ibank
	{
		public long Id { get; set; }
		public string Name { get; set; }
	}

	public class SelfCat
	{
		public long Id { get; set; }
		public long Pid { get; set; }
		public string Name { get; set; }
		public List<SelfCat> Children { get; set; }
	}

	public class SelfCatInfo
	{
		public List<SelfCat> SelfCats { get; set; }
	}

	public class SelfCatResponse
	{
		public ResponseItem<SelfCatResult> Result { get; set; }
	}

	public class SelfCatResult
	{
		public List<SelfCatInfo> SelfCatInfos { get; set; }
	}
}

namespace AlibabaSdk.Domain.AppExpireGet
{
	public class AppExpireResponse
	{
		public AppExpireResult Result { get; set; }
	}

	public class AppExpireResult
	{
		public string ErrorCode { get; set; }
		public List<ISVOrderItemDto> ISVOrderItemDtos { get; set; }
	}

	public class ISVOrderItemDto
	{
		public string BizStatus { get; set; }
		public string GmtServiceEnd { get; set; }
	}
}
