using System.Net;

namespace Renrafen.ToolBox.Business.Presenter
{
    /// <summary>
    /// 防抓包：程序的请求不经系统代理（抓包工具以代理方式截取请求）
    /// </summary>
    internal class AvoidPacketcapturePresenter
    {
        private static AvoidPacketcapturePresenter _singleton = new AvoidPacketcapturePresenter();

        public static AvoidPacketcapturePresenter Singleton()
        {
            return _singleton;
        }

        public void Start()
        {
            WebRequest.DefaultWebProxy = null;
        }
    }
}
