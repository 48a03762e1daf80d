using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;

namespace Renrafen.ToolBox.Tool.SysAPI
{
    /// <summary>
    /// Wraps SSFXSDK item and shop calls. Unlike the VDian interface, no shop id is passed with the
    /// request.
    /// </summary>
    public interface IAPISSFX
    {

        CreateItemRelationResponse CreateItemRelation(CreateItemRelationRequest request);

        GetShopListResponse GetShopList(GetShopListRequest request);

        ItemGetDataResponse ItemGetData(ItemGetDataRequest request);

        SaveShopResponse SaveShop(SaveShopRequest request);
    }
}
