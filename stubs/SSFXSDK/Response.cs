// Stand-in for the SSFX distribution SDK: its responses, only those that the repo names, with the members that its callers use.
using SSFXSDK;

namespace SSFXSDK.Response.SSFXItem
{
	public class CreateItemRelationResponse : BaseResponse
	{
	}

	public class GetShopListResponse : BaseResponse
	{
	}

	public class ItemGetDataResponse : BaseResponse
	{
	}

	public class SaveShopResponse : BaseResponse
	{
	}
}
