namespace Logistics.Wlb
{
    using Top.Api.Request;
    using Top.Api.Response;
    using Renrafen.ToolBox.Common;
    using Core;
    using LogisticsServices;
    using ShopLookup;
    using TopApi;

    internal class LogisticsService2 : ILogisticsService, IServiceBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LogisticsAddressReachableResponse LogisticsAddressReachable(LogisticsAddressReachableRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<LogisticsAddressReachableResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WlbWlborderGetResponse WlbWlborderGet(WlbWlborderGetRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<WlbWlborderGetResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WlbOrderCancelResponse WlbOrderCancel(WlbOrderCancelRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<WlbOrderCancelResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeliveryTemplateGetResponse WlbTemplateGet(DeliveryTemplateGetRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<DeliveryTemplateGetResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DeliveryTemplateAddResponse WlbTemplateAdd(DeliveryTemplateAddRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<DeliveryTemplateAddResponse>(request); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LogisticsService2()
        { 
            AppStartup.Initialize(); 
        }
    }
}
