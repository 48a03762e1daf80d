using Top.Api;

namespace TopApi
{
    /// <summary>
    /// 执行淘宝接口：以店铺的会话（构造时给出）调用，错误信息按配置的错误码表改写
    /// </summary>
    partial class TopApiClient
    {
        private new T ExecuteCore<T>(ITopRequest<T> request, string session, int retry) where T : TopResponse
        {
            T rsp = base.ExecuteCore(request, session ?? GetCustomConfig(), retry);
            ApplyErrorMessage(rsp);
            return rsp;
        }
    }
}
