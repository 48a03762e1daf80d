using System;

namespace ShopChecking {
    /// <summary>阿里巴巴新增或修改店铺逻辑类
    /// </summary>
    internal class ShopChecker : ShopSaving.ShopSaverBase, App.ShopAccess.IShopService, ShopViewServices.IShopViewService, Renrafen.ToolBox.Common.IServiceBase {

        private ShopStoreData.IShopStoreDao shopDao;

        public ShopChecker(ShopStoreData.IShopStoreDao e)
            : base(e) {
            shopDao = e;
        }

        /// <summary>检查【基础数据】是否符合基本格式
        /// 说明：如果成功返回空
        /// </summary>
        /// <param name="e">店铺对象</param>
        /// <returns>返回检查结果 空为通过</returns>
        public string CheckShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity e) {
            string res = ValidateShop(e);
            if (!string.IsNullOrEmpty(res)) {
                return res;
            }
            return CheckAuthCode(e);
        }

        public Renrafen.ToolBox.DbEntity.Sys_shop GetShopBySysIdAndAcount(string acount) {
            return shopDao.GetShopBySysIdAndAcount(7, acount);
        }

        #region 内部方法...

        /// <summary>校验店铺授权
        /// 如果成功返回空
        /// </summary>
        /// <param name="e">店铺对象</param>
        /// <returns></returns>
        private string CheckAuthCode(Renrafen.ToolBox.ViewEntity.ShopViewEntity e) {
            string err = string.Empty;

            //校验AuthCode
            if (string.IsNullOrEmpty(e.AuthCode)) {
                err = "获取AuthCode失败，请重新填写";
                e.SetErrInfo(err, "taobaoToken");
                return err;
            }

            err = CheckApiCredentials(e);
            object descOut = null;
            if (!string.IsNullOrEmpty(err) && string.IsNullOrEmpty(e.GetError(ref descOut))) {
                e.SetErrInfo(err, null);
            }
            return err;
        }

        /// <summary>检查Api调用凭据是否有效，并检查订单服务的过期时间
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string CheckApiCredentials(Renrafen.ToolBox.ViewEntity.ShopViewEntity e) {

            string err = string.Empty;
            //本地API账户判断
            int state = 0;
            Renrafen.ToolBox.DbEntity.Sys_shop msg = new Renrafen.ToolBox.DbEntity.Sys_shop();
            msg.Appkey = e.AppKey;
            msg.Appsecret = e.AppSecret;

            bool isAct = false;
            //如果Key还有效
            if (System.DateTime.Now < e.W2_expires_in) {
                isAct = true;
            }

            if (!isAct) {
                err = "Api调用凭据已失效，请重新填写";
                e.SetErrInfo(err, "taobaoToken");
                return err;
            }

            //检查新的授权是否过期
            bool isOrderAct = CheckOrderServiceExpiry(e);
            if (!isOrderAct) {
                err = "当前账户订单系统服务已到期，请及时缴费";
            }

            return err;
        }

        /// <summary>查询指定服务结束时间下的订单服务授权
        /// </summary>
        /// <param name="e"></param>
        /// <param name="time"></param>
        /// <param name="wrongm">是否出现错误，出现错误时不再继续查询</param>
        /// <returns></returns>
        private bool TryGetOrderExpiry(Renrafen.ToolBox.ViewEntity.ShopViewEntity e, DateTime time, out bool wrongm) {
            wrongm = false;
            try {
                Alibaba.Api.DefaultAlibabaClient client = new Alibaba.Api.DefaultAlibabaClient(App.Alibaba.Config.ShopCredentials.GetAlibabaGatewayUrl(), App.Alibaba.Config.ShopCredentials.GetAppKeyOrDefault(e.AppKey), App.Alibaba.Config.ShopCredentials.ResolveAppSecret(e.AppSecret), "param2");
                if (client == null) {
                    wrongm = true;
                    Renrafen.CommonUtil.Log.WriteLog("读取店铺[" + e.Acount + "]授权流控超时，请联系码托客服协助解决");
                    return false;
                }
                Alibaba.Api.Request.AppExpireGetRequest req = new Alibaba.Api.Request.AppExpireGetRequest();
                req.AppKey = App.Alibaba.Config.ShopCredentials.GetAppKeyOrDefault(e.AppKey);
                req.GmtServiceEnd = time;
                req.MemberId = e.Acount;
                Alibaba.Api.Response.AppExpireGetResponse rsp = client.Execute(req, e.AuthCode);

                if (rsp == null) {
                    wrongm = true;
                    Renrafen.CommonUtil.Log.WriteLog("获取服务器数据失败");
                    return false;
                }

                if (rsp.Status == null) {
                    wrongm = true;
                    Renrafen.CommonUtil.Log.WriteLog("服务器反馈状态丢失，请联系客服");
                    return false;
                }

                if (!rsp.Status.Code.Equals("0")) {
                    wrongm = true;
                    Renrafen.CommonUtil.Log.WriteLog("服务器反馈：该账户无权使用订单系统。Api返回编码[" + rsp.Body);
                    return false;
                }
                //比较当前的服务时间
                if ((rsp.Responses == null || rsp.Responses.Count <= 0)) {
                    wrongm = true;
                    Renrafen.CommonUtil.Log.WriteLog("Api服务器反馈该账户未使用订单系统");
                    return false;
                }
                AlibabaSdk.Domain.AppExpireGet.AppExpireResponse expireInfo = null;
                for (int i = 0; i < rsp.Responses.Count; i++) {
                    expireInfo = rsp.Responses[i];
                    //申请异常
                    if (expireInfo.Result == null) {
                        wrongm = true;
                        Renrafen.CommonUtil.Log.WriteLog("读取时间响应异常");
                        continue;
                    }

                    //服务器异常
                    if (!string.IsNullOrEmpty(expireInfo.Result.ErrorCode)) {
                        wrongm = true;
                        Renrafen.CommonUtil.Log.WriteLog("获取过期时间返回错误编码:" + rsp.Body);
                        continue;
                    } else {
                        if ((expireInfo.Result.ISVOrderItemDtos == null) || (expireInfo.Result.ISVOrderItemDtos.Count <= 0)) {
                            wrongm = false;
                            return false;
                        }
                        System.Collections.Generic.List<AlibabaSdk.Domain.AppExpireGet.ISVOrderItemDto> item = expireInfo.Result.ISVOrderItemDtos;

                        if ((item == null) || (item.Count <= 0)) {
                            wrongm = false;
                            return false;
                        }
                        bool isOk = false;
                        for (int ii = 0; ii < item.Count; ii++) {
                            if (item[ii].BizStatus == "NORMAL"
                                    || item[ii].BizStatus == "BEFORE_EXPIRE"
                                    || item[ii].BizStatus == "EXPIRED") {

                                isOk = true;
                                e.OrderDeadLine = DateTime.ParseExact(item[ii].GmtServiceEnd.Substring(0, 17), "yyyyMMddHHmmss:fff", null);
                                e.OrderVer = "Module2";
                                e.OrderVerNum = 1;

                                //计算是否正常
                                TimeSpan timeSp = (e.OrderDeadLine - System.DateTime.Now);
                                if (timeSp.TotalDays > 3) {
                                    e.OrderState = 1;

                                } else if (timeSp.TotalDays > 0) {
                                    e.OrderState = 2;

                                } else {
                                    e.OrderState = 0;
                                }
                            }
                        }
                        //不匹配模块2，认为无权限
                        return isOk;
                    }
                }
            } catch (Exception ex) {
                Renrafen.CommonUtil.Log.WriteLog("读取格式异常，请联系客服", ex);
            }

            return false;
        }

        /// <summary>检查 订单服务的功能的过期时间
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CheckOrderServiceExpiry(Renrafen.ToolBox.ViewEntity.ShopViewEntity e) {
            bool isAct = false;
            bool wrongm = false;
            //从13个月后开始逐月往回查
            DateTime time = System.DateTime.Now.AddMonths(13);
            while (time > System.DateTime.Now) {
                isAct = TryGetOrderExpiry(e, time, out wrongm);
                if (isAct) {
                    return true;
                }
                if (wrongm) {
                    break;
                }
                time = (time.AddMonths(-1)).AddDays(2);
            }

            return false;
        }

        #endregion

    }
}
