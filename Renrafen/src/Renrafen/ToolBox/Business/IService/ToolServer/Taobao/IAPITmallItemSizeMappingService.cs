using Renrafen.ToolBox.Common;
using Top.Api.Request;
using Top.Api.Response;

namespace Renrafen.ToolBox.Business.IService.ToolServer.Taobao
{
    /// <summary>
    /// Create, get, list, update and delete calls for Tmall size-mapping templates; every call
    /// takes a shop id next to the request.
    /// </summary>
    interface IAPITmallItemSizeMappingService : IServiceBase
    {
        /// <summary>
        /// 获取码表列表
        /// </summary>
        TmallItemSizemappingTemplatesListResponse TmallItemSizemappingTemplatesList(TmallItemSizemappingTemplatesListRequest request, int shopId);

        /// <summary>
        /// 码表详情查询
        /// </summary>
        TmallItemSizemappingTemplateGetResponse TmallItemSizemappingTemplateGet(TmallItemSizemappingTemplateGetRequest request, int shopId);

        /// <summary>
        /// 删除码表
        /// </summary>
        TmallItemSizemappingTemplateDeleteResponse TmallItemSizemappingTemplateDelete(TmallItemSizemappingTemplateDeleteRequest request, int shopId);

        /// <summary>
        /// 修改码表
        /// </summary>
        TmallItemSizemappingTemplateUpdateResponse TmallItemSizemappingTemplateUpdate(TmallItemSizemappingTemplateUpdateRequest request, int shopId);

        /// <summary>
        /// 添加码表
        /// </summary>
        TmallItemSizemappingTemplateCreateResponse TmallItemSizemappingTemplateCreate(TmallItemSizemappingTemplateCreateRequest request, int shopId);
    }
}
