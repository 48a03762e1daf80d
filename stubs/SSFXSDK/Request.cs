// Stand-in for the SSFX distribution SDK: its requests, only those that the repo names, with the members that its callers use.
using SSFXSDK;
using SSFXSDK.Response.SSFXItem;

namespace SSFXSDK.Request.SSFXItem
{
	public class CreateItemRelationRequest : IRequest<CreateItemRelationResponse>
	{
		public string GetApiName()
		{
			return "ssfx.item.createItemRelation";
		}
	}

	public class GetShopListRequest : IRequest<GetShopListResponse>
	{
		public string GetApiName()
		{
			return "ssfx.item.getShopList";
		}
	}

	public class ItemGetDataRequest : IRequest<ItemGetDataResponse>
	{
		public string GetApiName()
		{
			return "ssfx.item.itemGetData";
		}
	}

	public class SaveShopRequest : IRequest<SaveShopResponse>
	{
		public string GetApiName()
		{
			return "ssfx.item.saveShop";
		}
	}
}
