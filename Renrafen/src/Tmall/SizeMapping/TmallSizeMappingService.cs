namespace Tmall.SizeMapping
{
    using Top.Api.Request;
    using Top.Api.Response;
    using Renrafen.ToolBox.Common;
    using Core;
    using SizeMappingService;
    using ShopLookup;
    using TopApi;

    internal class TmallSizeMappingService : ISizeMappingService, IServiceBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(TmallItemSizemappingTemplatesListRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<TmallItemSizemappingTemplatesListResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(TmallItemSizemappingTemplateGetRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<TmallItemSizemappingTemplateGetResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(TmallItemSizemappingTemplateDeleteRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<TmallItemSizemappingTemplateDeleteResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(TmallItemSizemappingTemplateUpdateRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<TmallItemSizemappingTemplateUpdateResponse>(request); 
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(TmallItemSizemappingTemplateCreateRequest request, int shopId)
        { 
            TopApiClient client = ShopLookup2.CreateToolInfo(shopId); 
            return client.ExecuteRequest<TmallItemSizemappingTemplateCreateResponse>(request); 
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TmallSizeMappingService()
        { 
            AppStartup.Initialize(); 
        }
    }
}
