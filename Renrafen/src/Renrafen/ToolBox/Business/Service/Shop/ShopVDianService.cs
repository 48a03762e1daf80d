/*
 * Validates a shop's Weidian authorization before it is saved. CheckShop runs the base class's
 * default checks first, then CheckVDianShop. CheckVDianShop requires an authorization code and
 * tests it by querying recent pending orders through a forwarding client. If the reply says the
 * token is invalid and the shop holds a refresh token in Remark, GetRefreshAuthCode posts that
 * token to the OAuth refresh endpoint. GetAuthCode then writes the new encrypted access token, its
 * expiry and the next refresh token back onto the shop, and the order query is repeated once.
 * CehckVDianApp separately logs an account in and derives subscription state and edition from the
 * user-service reply.
 */
using System;
using System.Text;
using System.Threading;
using Alibaba.Api;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Tool.ToolServer.Taobao;
using System.Net;
using System.IO;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Service;
using Renrafen.ToolBox.Business.IService.Shop;
using Renrafen.ToolBox.IService;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Response.Login;
using Renrafen.ApiClient.Service;
using Renrafen.ToolBox.Service.ToolServer.VDian;
using VdianSdk.Response.Order;
using VdianSdk.Request.Order;
using Renrafen.ToolBox.Business.Service.Cache;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renrafen.ToolBox.Business.Service.Shop
{
    internal class ShopVDianService : ShopService, IShopVDianService
    {
        public ShopVDianService(IShopSetDao shopSetDao)
            : base(shopSetDao)
        {
        }

        #region CheckShop
        /// <summary>
        /// 检查店铺
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public string CheckShop(ShopViewEntity shop)
        {
            // Any message from the base-class checks is returned at once, so the Weidian checks
            // run only for shops that pass them.
            string rs = CheckDefault(shop);
            if (!string.IsNullOrEmpty(rs))
            {
                return rs;
            }
            rs = CheckVDianShop(shop);

            object value = null;
            // The message is recorded only when GetError reports no error yet. This keeps a more
            // specific error set earlier, such as the one tied to the AuthCode field; null
            // attaches this message to no field.
            if (!string.IsNullOrEmpty(rs) && string.IsNullOrEmpty(shop.GetError(ref value)))
            {
                shop.SetErrInfo(rs, null);
            }
            return rs;
        }
        #endregion

        #region 检查微店本地信息


        /// <summary>
        /// Returns an empty string when the shop passes, otherwise a user-facing message.
        /// </summary>
        private string CheckVDianShop(ShopViewEntity shop)
        {
            string rs = string.Empty;
            if (string.IsNullOrEmpty(shop.AuthCode))
            {
                rs = "请获取并填写授权码";
                shop.SetErrInfo(rs, "AuthCode");
                return rs;
            }

            rs = CheckAuthCode(shop);
            if (!string.IsNullOrEmpty(rs))
            {
                return rs;
            }

            return rs;
        }

        /// <summary>
        /// 检查微店账号和密码是否正确
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private string CehckVDianApp(ShopViewEntity shop)
        {
            string rs = string.Empty;

            // The password is sent as its MD5 digest. A successful login yields a sequence, which
            // is stored on the shop and then used to look up the subscription for the order
            // service code.
            LoginRequest req = new LoginRequest(LoginDomainName);
            req.UserName = shop.SsUserName;
            req.Password = MD5Crypt.Encrypt(shop.SsPwd);
            LoginResponse rsp = req.GetResponse();
            if (rsp != null && rsp.IsOk)
            {
                string sequence = rsp.Sequence;
                shop.SsSequence = sequence;
                GetUserServiceResponse gusrsp = UserService.GetUserService(sequence, VDianServiceCode, string.Empty, false);
                if (gusrsp != null && gusrsp.IsError)
                {
                    // Error code "1006" gets its own message saying the service is not subscribed
                    // or has expired. Any other error returns the server text plus a prompt to
                    // click Save again.
                    if (gusrsp.ErrorCode == "1006")
                    {
                        rs = "该云帆账号 未订购星舟微店服务或订购的服务已过期" + Environment.NewLine + "请先订购星舟微店服务";
                        return rs;
                    }
                    rs = gusrsp.ErrorMessage + ",请重新单击“保存”按钮";
                }
                else
                {
                    if (gusrsp == null)
                    {
                        return "校验云帆账号和密码时出现网络异常，请检查您的网络能否链接上云帆服务器" + Environment.NewLine + "（可以在IE浏览器中测试一下能否打开云帆官网）";
                    }

                    shop.OrderDeadLine = DataConvert.ToDateTime(gusrsp.ExpiryDate);

                    // A deadline within three days, including one already past, gives state 2;
                    // otherwise it is 1. For example, a deadline two days ahead gives 2 and one
                    // ten days ahead gives 1.
                    if ((shop.OrderDeadLine - NowTime).TotalDays <= 3)
                    {
                        shop.OrderState = 2;
                    }
                    else if (shop.OrderDeadLine > NowTime)
                    {
                        shop.OrderState = 1;
                    }
                    else
                    {
                        shop.OrderState = 0;
                    }

                    shop.OrderVerNum = DataConvert.ToInt(gusrsp.VersionNum);
                    // Version number 1 is shown as the basic edition, and any other value,
                    // including a failed conversion, as the standard edition.
                    if (shop.OrderVerNum == 1)
                    {
                        shop.OrderVer = "基础版";
                    }
                    else
                    {
                        shop.OrderVer = "标准版";
                    }
                }
            }
            else if (rsp != null && rsp.IsError)
            {
                // With a positive sub-error code and a non-empty sub-message, the account and
                // password words in that message are rewritten to name this service's account, and
                // a re-entry prompt is appended.
                int sesc = DataConvert.ToInt(rsp.SubErrorCode);
                if (sesc > 0)
                {
                    rs = rsp.SubErrorMessage;
                    if (!string.IsNullOrEmpty(rs))
                    {
                        rs = rs.Replace("账号", "云帆账号");
                        rs = rs.Replace("用户名", "云帆账号");
                        rs = rs.Replace("密码", "云帆密码");
                        rs += "。请重新输入云帆账号和密码";
                        return rs;
                    }
                }

                // Reached when the sub-error code is not positive or its message is empty.
                return "校验云帆账号和密码时出现错误，" + rsp.ErrorMessage + rsp.SubErrorMessage;
            }
            else
            {
                return "校验云帆账号和密码时出现网络异常，请检查您的网络能否链接上云帆服务器" + Environment.NewLine + "（可以在IE浏览器中测试一下能否打开云帆官网）";
            }
            return rs;
        }

        /// <summary>
        /// The order query is only a probe: the orders returned are ignored, and just the presence
        /// of the invalid-token text in the body is examined.
        /// </summary>
        private string CheckAuthCode(ShopViewEntity shop)
        {
            //订单列表接口调用对象
            VOrderList1Request request = new VOrderList1Request();
            request.AddStart = DateTime.Now.AddDays(-1);
            request.AddEnd = DateTime.Now;
            //查找一天以内修改的数据
            request.UpdateStart = DateTime.Now.AddDays(-1);
            request.UpdateEnd = DateTime.Now;
            request.PageNum = 1;
            request.PageSize = 100;
            request.OrderType = "pend";
            request.ApiVersion = "1.1";

            //请求的返回值
            VorderList1Response rsp = null;
            // The client password is rebuilt on every call from the current server time, so it
            // changes minute by minute.
            string passwrod = GetSszgpassword();

            DefaultVDianClientExtend vclient = new DefaultVDianClientExtend("https://api.shopassist.example/Handlers/DefaultVDianClientHandler.ashx", VDianAppInfo.VDAppKey, VDianAppInfo.VDAppSecret, passwrod, shop.AuthCode);

            //访问微店服务器获取数据列表
            rsp = vclient.ExecuteWithRetryTime(request);

            // A refresh is attempted only when the shop has a refresh token in Remark. Without
            // one, the invalid code is reported at once.
            if (rsp != null && !string.IsNullOrEmpty(rsp.Body) && rsp.Body.IndexOf("access_token无效") >= 0)
            {
                if (string.IsNullOrEmpty(shop.Remark))
                {
                    return "授权码无效，请重新获取！";
                }

                // GetRefreshAuthCode overwrites shop.AuthCode with the encrypted form of the new
                // token, and the second client is built from that value.
                GetRefreshAuthCode(shop); //更新授权码

                vclient = new DefaultVDianClientExtend("https://api.shopassist.example/Handlers/DefaultVDianClientHandler.ashx", VDianAppInfo.VDAppKey, VDianAppInfo.VDAppSecret, passwrod, shop.AuthCode);
                rsp = vclient.ExecuteWithRetryTime(request);
            }

            // Only a null response or the invalid-token text counts as failure. A body carrying
            // any other error still passes as valid.
            if (rsp == null || (!string.IsNullOrEmpty(rsp.Body) && rsp.Body.IndexOf("access_token无效") >= 0))
            {
               return "授权码无效，请重新获取！";
            }
            return "";

        }

        private static string GetSszgpassword()
        {
            string temp = "YOUR_SHARED_SECRET";
            // The suffix is the minutes elapsed since midnight of TaobaoTime's date. At 08:30:00
            // it is "510"; with seconds present, TotalMinutes has a fraction, so the text does
            // too.
            string nowstr = TaobaoTime.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime dd0 = DateTime.Parse(nowstr);
            TimeSpan tsxx = TaobaoTime.Subtract(dd0);
            return temp + tsxx.TotalMinutes.ToString();
        }

        /// <summary>
        /// 获取登录地址
        /// </summary>
        private string LoginDomainName
        {
            get
            {
                return AppConfig.GetConfig("AppConfig", "Domain", "Login");
            }
        }

        /// <summary>
        /// 获取现在的时间（淘宝服务器时间）
        /// </summary>
        private DateTime NowTime
        {
            get
            {
                DateTime rs = DateTime.Now;

                try
                {
                    // Shifts local time by the Alibaba client's stored offset. If reading it
                    // throws, the error is logged and plain local time is used.
                    rs = DateTime.Now - DefaultAlibabaClient.TIME_SPAN;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex.Message);
                    rs = DateTime.Now;
                }

                return rs;
            }
        }

        /// <summary>
        /// 微店订单服务Code
        /// </summary>
        private string VDianServiceCode
        {
            get
            {
                return "WEIDIAN_ORDER";
            }
        }



        private void GetRefreshAuthCode(ShopViewEntity shop)
        {
            try
            {
                string appKey = VDianAppInfo.VDAppKey;
                string appSecret = VDianAppInfo.VDAppSecret;
                                                
                string url = "https://api.vdian.com/oauth2/refresh_token";
                url = UrlUtil.AddParmToUrl(url, "appkey", appKey);
                url = UrlUtil.AddParmToUrl(url, "refresh_token", shop.Remark);
                url = UrlUtil.AddParmToUrl(url, "grant_type", "refresh_token");

                // The outer loop allows up to four attempts. It repeats only when no response
                // object was obtained, that is, when the request threw before GetResponse
                // returned.
                for (int i = 0; i <= 3; i++)
                {
                    HttpWebRequest Http_req;
                    WebResponse Http_rsp = null;
                    Stream Http_rq_stream = null;
                    StreamReader Http_rsp_stream = null;

                    try
                    {
                        
                        #region 事件触发通知
                        string responseContent = string.Empty;

                        // The inner loop sends the request up to three times. It stops at the
                        // first non-empty reply without the busy notice and waits one second
                        // between tries.
                        for (int ii = 1; ii <= 3; ii++)
                        {
                            // The form body is the query string built above, taken by stripping
                            // the endpoint and "?" from the URL. It is ASCII-encoded and POSTed to
                            // the endpoint path.
                            byte[] dataArray = ASCIIEncoding.ASCII.GetBytes(url.Replace("https://api.vdian.com/oauth2/refresh_token?", ""));

                            Http_req = (HttpWebRequest)WebRequest.Create("https://api.vdian.com/oauth2/refresh_token/");
                            Http_req.Method = "POST";
                            Http_req.ContentType = "application/x-www-form-urlencoded";
                            Http_req.ContentLength = dataArray.Length;

                            using (Stream newStream = Http_req.GetRequestStream())
                            {
                                newStream.Write(dataArray, 0, dataArray.Length);
                            }


                            using (WebResponse rsp = Http_req.GetResponse())
                            {
                                // Http_rsp is kept so the outer loop can tell that a response
                                // arrived.
                                Http_rsp = rsp;
                                Http_rsp_stream = new StreamReader(rsp.GetResponseStream(), System.Text.Encoding.GetEncoding("utf-8"));
                                responseContent = Http_rsp_stream.ReadToEnd();
                            }

                            if (!string.IsNullOrEmpty(responseContent) && responseContent.IndexOf("请稍等系统繁忙")<0)
                            {
                                break;
                            }
                            Thread.Sleep(1000); //休息1秒钟看微店服务器是否已恢复正常。
                        }
                        // The last reply is parsed even if it still holds the busy notice. A parse
                        // failure is caught and logged by the catch below.
                        if (!string.IsNullOrEmpty(responseContent))
                        {
                            string configList = string.Empty;
                            GetAuthCode(responseContent, shop);
                        }

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(ex);
                    }
                    finally
                    {
                        if (Http_rsp_stream != null)
                        {
                            Http_rsp_stream.Close();
                            Http_rsp_stream.Dispose();
                        }

                        if (Http_rq_stream != null)
                        {
                            Http_rq_stream.Close();
                            Http_rq_stream.Dispose();
                        }

                        if (Http_rsp != null)
                        {
                            Http_rsp.Close();
                        }
                    }

                    //未收到响应则重试
                    if (Http_rsp == null && i <= 3)
                    {
                        // With a null response, the next outer attempt builds the whole request
                        // again.
                        continue;
                    }
                    break;
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the per-attempt handler is logged and swallowed, so the
                // caller continues with whatever values the shop still holds.
                Log.WriteLog("保存授权码时刷新授权信息失败");
                Log.WriteLog(ex);
            }
        }

        private void GetAuthCode(string responseContent, ShopViewEntity shop)
        {
            // Reads the refresh reply as JSON. A missing "status" or "result" object makes the
            // indexing throw, which the caller's handler catches.
            bool flag = true;
            JObject o = (JObject)JsonConvert.DeserializeObject(responseContent);
            JValue status_code = (JValue)o["status"]["status_code"];
            // A positive status code marks a failed refresh. In that case the shop is left
            // unchanged.
            if (status_code != null && DataConvert.ToInt(status_code.Value) > 0)
            {
                flag = false;
            }

            if (flag)
            {
                JValue access_token = (JValue)o["result"]["access_token"];
                if (access_token != null)
                {
                    shop.AuthCode = DataConvert.ToString(access_token.Value);
                    if (!string.IsNullOrEmpty(shop.AuthCode))
                    {
                        // The access token is stored encrypted with RijndaelCrypt, and that
                        // encrypted value is what CheckAuthCode passes to the retry client.
                        shop.AuthCode = RijndaelCrypt.EncryptTo(shop.AuthCode);
                    }
                }

                JValue expire_in = (JValue)o["result"]["expire_in"];
                if (expire_in != null)
                {
                    // Expiry is server time plus the returned seconds. For example, expire_in of
                    // 7200 gives TaobaoTime plus two hours.
                    shop.R2_expires_in = TaobaoTime.AddSeconds( DataConvert.ToDouble(DataConvert.ToInt(expire_in.Value)));
                }

                JValue refresh_token = (JValue)o["result"]["refresh_token"];
                if (refresh_token != null)
                {
                    // The new refresh token replaces the old one in Remark, so the next refresh
                    // uses it.
                    shop.Remark = DataConvert.ToString(refresh_token.Value);
                }
            }
        }
        #endregion
    }
}
