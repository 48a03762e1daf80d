using Autofac;
using SSFXSDK;
using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;
using SsfxItemService;
using StringResources;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Service.ToolServer.PDD
{
    /// <summary>
    /// Forwards each ISsfxItemService call to the SSFX gateway and returns the SDK response as is,
    /// without checking it.
    /// </summary>
    public class APISSFXService : ISsfxItemService
    {
        public CreateItemRelationResponse CreateItemRelation(CreateItemRelationRequest request)
        {
            // Every call builds a new client from the same app settings, with string-table entry
            // 11944 passed for both final arguments. Changing these means changing all four
            // methods alike.
            DefaultClient client = new DefaultClient(SSFXAppInfo.ClientId, SSFXAppInfo.ClientSecret, SSFXAppInfo.FxGatewayUrl, StringTable.GetString(11944), StringTable.GetString(11944));
            CreateItemRelationResponse response = client.Execute(request);
            return response;
        }
        public GetShopListResponse GetShopList(GetShopListRequest request)
        {
            DefaultClient client = new DefaultClient(SSFXAppInfo.ClientId, SSFXAppInfo.ClientSecret, SSFXAppInfo.FxGatewayUrl, StringTable.GetString(11944), StringTable.GetString(11944));
            GetShopListResponse response = client.Execute(request);
            return response;
        }
        public ItemGetDataResponse ItemGetData(ItemGetDataRequest request)
        {
            DefaultClient client = new DefaultClient(SSFXAppInfo.ClientId, SSFXAppInfo.ClientSecret, SSFXAppInfo.FxGatewayUrl, StringTable.GetString(11944), StringTable.GetString(11944));
            ItemGetDataResponse response = client.Execute(request);
            return response;
        }
        public SaveShopResponse SaveShop(SaveShopRequest request)
        {
            DefaultClient client = new DefaultClient(SSFXAppInfo.ClientId, SSFXAppInfo.ClientSecret, SSFXAppInfo.FxGatewayUrl, StringTable.GetString(11944), StringTable.GetString(11944));
            SaveShopResponse response = client.Execute(request);
            return response;
        }
    }
}
