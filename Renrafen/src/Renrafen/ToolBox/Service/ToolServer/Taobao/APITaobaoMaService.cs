using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IService.ToolServer.Taobao;
using Top.Api.Response;
using Top.Api.Request;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
    /// <summary>
    /// 小件代发(含集包)服务类
    /// </summary>
    internal class APITaobaoMaService : IAPITaobaoMaService, IServiceBase
    {
        /// <summary>
        /// 批量获取面单集包号(包裹号)
        /// </summary>
        /// <param name="request">获取面单集包号请求对象</param>
        /// <param name="shopId">商铺ID</param>
        /// <returns>批量获取面单集包号(包裹号)响应对象</returns>
        public MaPackcodeCreateResponse MaPackcodeCreate(MaPackcodeCreateRequest request, int shopId)
        {
            // A client is taken from the factory per call, keyed by shop id.
            DefaultTopClientExtend defaultTopClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
            // The response is returned without checking IsError, so callers must inspect it.
            MaPackcodeCreateResponse response =  defaultTopClient.ExecuteWithRetry<MaPackcodeCreateResponse>(request);
            return response;
        }
    }
}
