using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;

namespace Renrafen.ToolBox.Business.IService.ToolServer.PDD
{
    /// <summary>
    /// Unlike the other tool-server services here, it does not extend IServiceBase and its methods
    /// take no shop id.
    /// </summary>
    interface IAPISSFXService
    {
        CreateItemRelationResponse CreateItemRelation(CreateItemRelationRequest request);

        GetShopListResponse GetShopList(GetShopListRequest request);

        ItemGetDataResponse ItemGetData(ItemGetDataRequest request);

        SaveShopResponse SaveShop(SaveShopRequest request);
    }
}
