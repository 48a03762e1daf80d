using Renrafen.ToolBox.Common;

namespace ServiceLifecycle
{
    /// <summary>
    /// 服务接口
    /// </summary>
    internal interface IServiceLifecycle : IServiceBase
    {
        /// <summary>
        /// 启动服务
        /// </summary>
        void Start();

        /// <summary>
        /// 停止服务
        /// </summary>
        void Stop();
    }
}
