using System;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business.Service
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    /// <summary>
    /// web服务工厂类
    /// </summary>
    public class WebServiceFactory
    {
        private static Renrafen.ToolBox.Business.com.quarovo.service.Service _service = new Renrafen.ToolBox.Business.com.quarovo.service.Service();

        private static string WebUrl = null;
        /// <summary>
        /// 获取soap服务
        /// </summary>
        /// <returns></returns>
        public static  Renrafen.ToolBox.Business.com.quarovo.service.Service GetService()
        {
            if (string.IsNullOrEmpty(WebUrl))
            {
                String result = AppConfig.GetConfig("Renrafen.SysConfig", "WebUrl", "SpeedServerUrl");
                {
                    if (DataDetect.IsValidUrl(result, true))
                    {
                        WebUrl = result;
                    }
                }

                if (string.IsNullOrEmpty(WebUrl))
                {
                    result = AppConfig.GetConfig("Renrafen.SysConfig", "WebUrl", "LocalWebUrl");
                    {
                        if (DataDetect.IsValidUrl(result, true))
                        {
                            WebUrl = result;
                        }
                    }
                }

                if (string.IsNullOrEmpty(WebUrl))
                {
                    WebUrl = AppConfig.GetConfig("Renrafen.SysConfig", "WebUrl", "SpeedServerUrl");
                }
            }
           
            _service.Url = WebUrl;
           return _service;
            
        }
        
    }
}
