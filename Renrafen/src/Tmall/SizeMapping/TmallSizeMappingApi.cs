using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using SizeMappingService;
using Renrafen.CommonUtil;
using StringResources;

namespace Tmall.SizeMapping
{
    class TmallSizeMappingApi : Renrafen.ToolBox.Tool.IAPITmallItemSizeMapping
    {
        private readonly ISizeMappingService sizeMappingService;

        public TmallSizeMappingApi(ISizeMappingService service)
        {
            this.sizeMappingService = null;
            this.sizeMappingService = service;
        }     
        public Top.Api.Response.TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(Top.Api.Request.TmallItemSizemappingTemplatesListRequest request, int shopId)
        {
            return this.sizeMappingService.TmallItemSizemappingTemplatesList(request, shopId);
        }
        public Top.Api.Response.TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(Top.Api.Request.TmallItemSizemappingTemplateGetRequest request, int shopId)
        {
            return this.sizeMappingService.TmallItemSizemappingTemplateGet(request, shopId);
        }
        public Top.Api.Response.TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(Top.Api.Request.TmallItemSizemappingTemplateDeleteRequest request, int shopId)
        {
            return this.sizeMappingService.TmallItemSizemappingTemplateDelete(request, shopId);
        }
        public Top.Api.Response.TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(Top.Api.Request.TmallItemSizemappingTemplateUpdateRequest request, int shopId)
        {
            return this.sizeMappingService.TmallItemSizemappingTemplateUpdate(request, shopId);
        }
        public Top.Api.Response.TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(Top.Api.Request.TmallItemSizemappingTemplateCreateRequest request, int shopId)
        {
            return this.sizeMappingService.TmallItemSizemappingTemplateCreate(request, shopId);
        }
    }
}
