using Renrafen.ApiClient.Response;

namespace Renrafen.ApiClient.Request
{
	/// <summary>
	/// 基础数据增量更新请求基类
	/// </summary>
	public class BaseGetUpdateRequest<TResponse> : BaseRequest<TResponse>
	{
		public BaseGetUpdateRequest(string domainName, string requestPath) : base(domainName, requestPath)
		{
		}
	}
}

namespace Renrafen.ApiClient.Response
{
	/// <summary>
	/// 基础数据列表返回基类
	/// </summary>
	public class BaseGetResponse<TDTO> : BaseResponse where TDTO : BaseDTO
	{
	}
}

namespace Renrafen.ApiClient.Request.Address
{
	using Renrafen.ApiClient.Response.Address;

	public class AddressGetUpdateRequest : BaseGetUpdateRequest<GetAddressListResponse> { public AddressGetUpdateRequest(string domainName) : base(domainName, "AddressGetUpdate") { } }
	public class SysAddressGetUpdateRequest : BaseGetUpdateRequest<GetSysSysAddressListResponse> { public SysAddressGetUpdateRequest(string domainName) : base(domainName, "SysAddressGetUpdate") { } }
	public class AddressRelGetUpdateRequest : BaseGetUpdateRequest<GetSysAddressRelListResponse> { public AddressRelGetUpdateRequest(string domainName) : base(domainName, "AddressRelGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.Engine
{
	using Renrafen.ApiClient.Response.Engine;

	public class ConditionMapGetUpdateRequest : BaseGetUpdateRequest<GetConditionMapListResponse> { public ConditionMapGetUpdateRequest(string domainName) : base(domainName, "ConditionMapGetUpdate") { } }
	public class DataOpeTypeGetUpdateRequest : BaseGetUpdateRequest<GetSysDataOpeTypeListResponse> { public DataOpeTypeGetUpdateRequest(string domainName) : base(domainName, "DataOpeTypeGetUpdate") { } }
	public class ElementPropertyTypeGetUpdateRequest : BaseGetUpdateRequest<GetSysElementPropertyTypeListResponse> { public ElementPropertyTypeGetUpdateRequest(string domainName) : base(domainName, "ElementPropertyTypeGetUpdate") { } }
	public class GatherOperateGetUpdateRequest : BaseGetUpdateRequest<GetSysGatherOperateListResponse> { public GatherOperateGetUpdateRequest(string domainName) : base(domainName, "GatherOperateGetUpdate") { } }
	public class GatherStepGetUpdateRequest : BaseGetUpdateRequest<GetSysGatherStepListResponse> { public GatherStepGetUpdateRequest(string domainName) : base(domainName, "GatherStepGetUpdate") { } }
	public class OperateContentGetUpdateRequest : BaseGetUpdateRequest<GetSysOperateContentListResponse> { public OperateContentGetUpdateRequest(string domainName) : base(domainName, "OperateContentGetUpdate") { } }
	public class UploadOperateGetUpdateRequest : BaseGetUpdateRequest<GetSysUploadOperateListResponse> { public UploadOperateGetUpdateRequest(string domainName) : base(domainName, "UploadOperateGetUpdate") { } }
	public class UploadStepGetUpdateRequest : BaseGetUpdateRequest<GetSysUploadStepListResponse> { public UploadStepGetUpdateRequest(string domainName) : base(domainName, "UploadStepGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.District
{
	using Renrafen.ApiClient.Response.District;

	public class DistrictGetUpdateRequest : BaseGetUpdateRequest<GetSysDistrictListResponse> { public DistrictGetUpdateRequest(string domainName) : base(domainName, "DistrictGetUpdate") { } }
	public class SysDistrictGetUpdateRequest : BaseGetUpdateRequest<GetSysSysDistrictListResponse> { public SysDistrictGetUpdateRequest(string domainName) : base(domainName, "SysDistrictGetUpdate") { } }
	public class DistrictRelGetUpdateRequest : BaseGetUpdateRequest<GetSysDistrictRelListResponse> { public DistrictRelGetUpdateRequest(string domainName) : base(domainName, "DistrictRelGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.Enum
{
	using Renrafen.ApiClient.Response.Enum;

	public class EnumItemGetUpdateRequest : BaseGetUpdateRequest<GetSysEnumItemListResponse> { public EnumItemGetUpdateRequest(string domainName) : base(domainName, "EnumItemGetUpdate") { } }
	public class EnumitemRelGetUpdateRequest : BaseGetUpdateRequest<GetSysEnumitemRelListResponse> { public EnumitemRelGetUpdateRequest(string domainName) : base(domainName, "EnumitemRelGetUpdate") { } }
	public class EnumTypeGetUpdateRequest : BaseGetUpdateRequest<GetSysEnumTypeListResponse> { public EnumTypeGetUpdateRequest(string domainName) : base(domainName, "EnumTypeGetUpdate") { } }
	public class SysEnumItemGetUpdateRequest : BaseGetUpdateRequest<GetSysSysEnumItemListResponse> { public SysEnumItemGetUpdateRequest(string domainName) : base(domainName, "SysEnumItemGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.Config
{
	using Renrafen.ApiClient.Response.Config;

	public class SysConfigGetUpdateRequest : BaseGetUpdateRequest<GetSysSysConfigListResponse> { public SysConfigGetUpdateRequest(string domainName) : base(domainName, "SysConfigGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.Platform
{
	using Renrafen.ApiClient.Response.Platform;

	public class SysInfoGetUpdateRequest : BaseGetUpdateRequest<GetSysSysInfoListResponse> { public SysInfoGetUpdateRequest(string domainName) : base(domainName, "SysInfoGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.Ship
{
	using Renrafen.ApiClient.Response.Ship;

	public class ShipCompanyGetUpdateRequest : BaseGetUpdateRequest<GetSysShipCompanyListResponse> { public ShipCompanyGetUpdateRequest(string domainName) : base(domainName, "ShipCompanyGetUpdate") { } }
	public class SysShipCompanyGetUpdateRequest : BaseGetUpdateRequest<GetSysSysShipCompanyListResponse> { public SysShipCompanyGetUpdateRequest(string domainName) : base(domainName, "SysShipCompanyGetUpdate") { } }
	public class ShipCompanyRelGetUpdateRequest : BaseGetUpdateRequest<GetSysShipCompanyRelListResponse> { public ShipCompanyRelGetUpdateRequest(string domainName) : base(domainName, "ShipCompanyRelGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.Size
{
	using Renrafen.ApiClient.Response.Size;

	public class SizeDetailListGetUpdateRequest : BaseGetUpdateRequest<SizeDetailListGetResponse> { public SizeDetailListGetUpdateRequest(string domainName) : base(domainName, "SizeDetailListGetUpdate") { } }
	public class SizeGroupListGetUpdateRequest : BaseGetUpdateRequest<SizeGroupListGetResponse> { public SizeGroupListGetUpdateRequest(string domainName) : base(domainName, "SizeGroupListGetUpdate") { } }
	public class SizeGroupTypeListGetUpdateRequest : BaseGetUpdateRequest<SizeGroupTypeListGetResponse> { public SizeGroupTypeListGetUpdateRequest(string domainName) : base(domainName, "SizeGroupTypeListGetUpdate") { } }
}

namespace Renrafen.ApiClient.Request.Amazon
{
	using Renrafen.ApiClient.Response.Amazon;

	public class AmazonBrowseNodeGetUpdateRequest : BaseGetUpdateRequest<GetAmazonBrowseNodeListResponse> { public AmazonBrowseNodeGetUpdateRequest(string domainName) : base(domainName, "AmazonBrowseNodeGetUpdate") { } }
}

namespace Renrafen.ApiClient.Response.Address
{
	public class GetAddressListResponse : BaseGetResponse<AddressDTO> { }
	public class AddressDTO : BaseDTO { }
	public class GetSysSysAddressListResponse : BaseGetResponse<SysSysAddressDTO> { }
	public class SysSysAddressDTO : BaseDTO { }
	public class GetSysAddressRelListResponse : BaseGetResponse<SysAddressRelDTO> { }
	public class SysAddressRelDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.Engine
{
	public class GetConditionMapListResponse : BaseGetResponse<ConditionMapDTO> { }
	public class ConditionMapDTO : BaseDTO { }
	public class GetSysDataOpeTypeListResponse : BaseGetResponse<SysDataOpeTypeDTO> { }
	public class SysDataOpeTypeDTO : BaseDTO { }
	public class GetSysElementPropertyTypeListResponse : BaseGetResponse<SysElementPropertyTypeDTO> { }
	public class SysElementPropertyTypeDTO : BaseDTO { }
	public class GetSysGatherOperateListResponse : BaseGetResponse<SysGatherOperateDTO> { }
	public class SysGatherOperateDTO : BaseDTO { }
	public class GetSysGatherStepListResponse : BaseGetResponse<SysGatherStepDTO> { }
	public class SysGatherStepDTO : BaseDTO { }
	public class GetSysOperateContentListResponse : BaseGetResponse<SysOperateContentDTO> { }
	public class SysOperateContentDTO : BaseDTO { }
	public class GetSysUploadOperateListResponse : BaseGetResponse<SysUploadOperateDTO> { }
	public class SysUploadOperateDTO : BaseDTO { }
	public class GetSysUploadStepListResponse : BaseGetResponse<SysUploadStepDTO> { }
	public class SysUploadStepDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.District
{
	public class GetSysDistrictListResponse : BaseGetResponse<SysDistrictDTO> { }
	public class SysDistrictDTO : BaseDTO { }
	public class GetSysSysDistrictListResponse : BaseGetResponse<SysSysDistrictDTO> { }
	public class SysSysDistrictDTO : BaseDTO { }
	public class GetSysDistrictRelListResponse : BaseGetResponse<SysDistrictRelDTO> { }
	public class SysDistrictRelDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.Enum
{
	public class GetSysEnumItemListResponse : BaseGetResponse<SysEnumItemDTO> { }
	public class SysEnumItemDTO : BaseDTO { }
	public class GetSysEnumitemRelListResponse : BaseGetResponse<SysEnumitemRelDTO> { }
	public class SysEnumitemRelDTO : BaseDTO { }
	public class GetSysEnumTypeListResponse : BaseGetResponse<SysEnumTypeDTO> { }
	public class SysEnumTypeDTO : BaseDTO { }
	public class GetSysSysEnumItemListResponse : BaseGetResponse<SysSysEnumItemDTO> { }
	public class SysSysEnumItemDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.Config
{
	public class GetSysSysConfigListResponse : BaseGetResponse<SysSysConfigDTO> { }
	public class SysSysConfigDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.Platform
{
	public class GetSysSysInfoListResponse : BaseGetResponse<SysSysInfoDTO> { }
	public class SysSysInfoDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.Ship
{
	public class GetSysShipCompanyListResponse : BaseGetResponse<SysShipCompanyDTO> { }
	public class SysShipCompanyDTO : BaseDTO { }
	public class GetSysSysShipCompanyListResponse : BaseGetResponse<SysSysShipCompanyDTO> { }
	public class SysSysShipCompanyDTO : BaseDTO { }
	public class GetSysShipCompanyRelListResponse : BaseGetResponse<SysShipCompanyRelDTO> { }
	public class SysShipCompanyRelDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.Size
{
	public class SizeDetailListGetResponse : BaseGetResponse<SizeDetailDTO> { }
	public class SizeDetailDTO : BaseDTO { }
	public class SizeGroupListGetResponse : BaseGetResponse<SizeGroupDTO> { }
	public class SizeGroupDTO : BaseDTO { }
	public class SizeGroupTypeListGetResponse : BaseGetResponse<SizeGroupTypeDTO> { }
	public class SizeGroupTypeDTO : BaseDTO { }
}

namespace Renrafen.ApiClient.Response.Amazon
{
	public class GetAmazonBrowseNodeListResponse : BaseGetResponse<AmazonBrowseNodeDTO> { }
	public class AmazonBrowseNodeDTO : BaseDTO { }
}
