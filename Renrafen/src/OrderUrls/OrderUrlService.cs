using System;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using App.OrderCheck;

namespace OrderUrls
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 订购检查：功能是否需要订购高级版、订购页面地址
    /// </summary>
    internal class OrderUrlService : IOrderCheckService, IServiceBase
    {
        /// <summary>
        /// 订购页面
        /// </summary>
        /// <param name="shopId">网店ID</param>
        public string GetOrderUrl(int shopId)
        {
            string url = AppConfig.GetConfig("Url", "Host", "/Order");
            return UrlUtil.AddParmToUrl(url, "shopId", shopId.ToString());
        }

        /// <summary>
        /// 当前账号是否在白名单中（服务器判定）
        /// </summary>
        public bool InWhiteList()
        {
            InWhiteListResponse resp = UserService.InWhiteList(CurrentLoginUser.Sequence);
            if (!resp.IsOk)
            {
                Log.WriteLog("查询白名单失败：" + resp.ErrorMessage);
                return false;
            }
            return resp.InWhiteList;
        }

        /// <summary>
        /// 功能是否需要订购：账号未订购或订购已过期时需要，orderUrl为订购页面
        /// </summary>
        /// <param name="funCode">功能代码</param>
        /// <param name="orderUrl">订购页面</param>
        public bool NeedOrderHighVer(string funCode, out string orderUrl)
        {
            orderUrl = GetOrderUrl(0);
            GetUserServiceResponse resp = UserService.GetUserService(CurrentLoginUser.Sequence, funCode, string.Empty, false);
            if (!resp.IsOk)
            {
                return true;
            }
            return DataConvert.ToDateTime(resp.ExpiryDate) < DateTime.Now;
        }
    }
}
