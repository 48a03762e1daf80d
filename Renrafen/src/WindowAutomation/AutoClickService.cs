using Renrafen.ToolBox.Common;
using StartStopService;

namespace WindowAutomation
{
    /// <summary>
    /// 自动点击服务。程序中没有调用 Start/Stop 的地方，只为注册而存在。
    /// </summary>
    class AutoClickService : IStartStopService, IServiceBase
    {
        public void Start()
        {
        }

        public void Stop()
        {
        }
    }
}
