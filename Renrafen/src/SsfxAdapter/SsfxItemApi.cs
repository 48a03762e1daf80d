using SSFXSDK.Response.SSFXItem;
using SSFXSDK.Request.SSFXItem;

namespace SsfxAdapter
{
    /// <summary>
    /// Adapts the SSFX item service to IAPISSFX: each request goes to the service unchanged and its
    /// response comes back as is.
    /// </summary>
    class SsfxItemApi : Renrafen.ToolBox.Tool.SysAPI.IAPISSFX
    {
        SsfxItemService.ISsfxItemService itemService;

        /// <summary>
        /// tool is not checked here; a null one only fails when a method is first called.
        /// </summary>
        public SsfxItemApi(SsfxItemService.ISsfxItemService tool)
        {
            itemService = null;
            itemService = tool;
        }

        public SSFXSDK.Response.SSFXItem.CreateItemRelationResponse CreateItemRelation(SSFXSDK.Request.SSFXItem.CreateItemRelationRequest request)
        {
            return itemService.CreateItemRelation(request);
        }

        public SSFXSDK.Response.SSFXItem.GetShopListResponse GetShopList(SSFXSDK.Request.SSFXItem.GetShopListRequest request)
        {
            return itemService.GetShopList(request);
        }

        public SSFXSDK.Response.SSFXItem.ItemGetDataResponse ItemGetData(SSFXSDK.Request.SSFXItem.ItemGetDataRequest request)
        {
            return itemService.ItemGetData(request);
        }

        public SSFXSDK.Response.SSFXItem.SaveShopResponse SaveShop(SSFXSDK.Request.SSFXItem.SaveShopRequest request)
        {
            return itemService.SaveShop(request);
        }
    }
}
