using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Renrafen.ToolBox.Business.IService.ToolServer.Taobao;
/// <summary>
/// 模板管理
/// </summary>
namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
    /// <summary>
    /// Follows the logistics service pattern for Tmall size-mapping templates: no fields, no
    /// validation, and the request and response pass through untouched.
    /// </summary>
    class APITmallItemSizeMappingService : IAPITmallItemSizeMappingService, IServiceBase
    {
        public Top.Api.Response.TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(Top.Api.Request.TmallItemSizemappingTemplatesListRequest request, int shopId)
        {
            // The client is fetched per call, so whatever the factory returns for this shopId at
            // that moment is what sends the request.
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);

        }

        public Top.Api.Response.TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(Top.Api.Request.TmallItemSizemappingTemplateGetRequest request, int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

        /// <summary>
        /// Delete, update and create go through the same shopId-selected client as the reads, so
        /// the shopId passed decides which shop's templates are changed.
        /// </summary>
        public Top.Api.Response.TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(Top.Api.Request.TmallItemSizemappingTemplateDeleteRequest request, int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

        public Top.Api.Response.TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(Top.Api.Request.TmallItemSizemappingTemplateUpdateRequest request, int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

        public Top.Api.Response.TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(Top.Api.Request.TmallItemSizemappingTemplateCreateRequest request, int shopId)
        {
            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            return topClient.ExecuteWithRetry(request);
        }

    }
}
