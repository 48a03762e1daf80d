/*
 * Checks whether a shop can be used for order sync and renews its store authorization when the
 * store API reports it has lapsed. CheckShop runs the base-class validation, then VerifyShopLogin,
 * which needs an AuthCode and calls VerifyPFWShop to make a one-day order-list query. If that
 * reply says the token is gone and the entity holds a Remark code, SaveVDShopAuthInfo posts the
 * code. UpdateVdshopAuth then writes the returned token, expiry and next code back onto the entity
 * before the query is retried once. CheckTaobaoAuthCode separately logs in to the service server
 * and sets the entity's subscription state, deadline and version.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Alibaba.Api;
using AppConfig;
using Renrafen.CommonUtil;
using static Renrafen.ToolBox.Tool.ToolServer;
using Renrafen.ToolBox.ViewEntity;
using VdianClient;
using VdianSdk.Request.Order;
using VdianSdk.Response.Order;

namespace ShopOrderSync
{
    /// <summary>
    /// 账号服务类
    /// </summary>
    internal class OrderSyncService : ShopSaving.ShopSaverBase, OrderSyncContracts.IOrderSync, ShopViewServices.IShopViewService, Renrafen.ToolBox.Common.IServiceBase
    {
        /// <summary>
        /// Hands the store DAO to ShopSaverBase; the class has no fields, so every property below
        /// is recomputed on each read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OrderSyncService(ShopStoreData.IShopStoreDao e)
            : base(e)
        {
        }

        /// <summary>
        /// 验证店铺
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CheckShop(ShopViewEntity e)
        {
            // Base-class validation comes first; any message from it is returned as is, and no
            // login check is made.
            string strResult = ValidateShop(e);
            if (!string.IsNullOrEmpty(strResult)) { return strResult; }

            strResult = VerifyShopLogin(e);

            // The error from the login check is recorded only when the entity holds no error yet,
            // so an earlier error is not overwritten.
            object shopErrorMsg = null;
            if (!string.IsNullOrEmpty(strResult) && string.IsNullOrEmpty(e.GetError(ref shopErrorMsg)))
            {
                //添加错误
                e.SetErrInfo(strResult, null);
            }

            return strResult;
        }

        /// <summary>
        /// 验证店铺登录
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string VerifyShopLogin(ShopViewEntity e)
        {
            string strResult = string.Empty;

            //验证淘宝账号
            if (string.IsNullOrEmpty(e.AuthCode))
            {
                // With no AuthCode there is nothing to call the store API with, so the error is
                // recorded with the "设置：" prefix and returned at once.
                strResult = "缺少淘宝账号的导购助手授权";
                e.SetErrInfo(strResult, "设置：");
                return strResult;
            }
            else
            {
                strResult = this.VerifyPFWShop(e);
                if (!string.IsNullOrEmpty(strResult))
                {
                    return strResult;
                }
            }

            return strResult;
        }

        /// <summary>
        /// 检查淘宝AuthCode授权是否正确
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string CheckTaobaoAuthCode(ShopViewEntity e)
        {
            string strResult = string.Empty;
            // Logs in to the configured service server; the password is passed through
            // MD5Crypt.Encrypt before it is sent.
            Renrafen.ApiClient.Request.Login.LoginRequest request = new Renrafen.ApiClient.Request.Login.LoginRequest(this.SsServerUrl);
            request.UserName = e.SsUserName;
            request.Password = Renrafen.CommonUtil.MD5Crypt.Encrypt(e.SsPwd);
            Renrafen.ApiClient.Response.Login.LoginResponse response = request.GetResponse();
            if (response != null && response.IsOk)
            {
                // The login Sequence is kept on the entity and used as the session for the service
                // lookup that follows.
                string sMac = response.Sequence;
                e.SsSequence = sMac;

                //获取版本信息
                Renrafen.ApiClient.Service.GetUserServiceResponse userResponse = Renrafen.ApiClient.Service.UserService.GetUserService(sMac, this.SsSoftVersion, string.Empty, false);
                if (userResponse != null && userResponse.IsError)
                {
                    // NoThisService gets a trial-offer message; any other service error returns
                    // its own message plus a request to contact support.
                    if (userResponse.ErrorCode == Renrafen.ApiClient.APIErrCode.NoThisService)
                    {
                        strResult = "您还未使用服务。" + Environment.NewLine + "如需体验，请联系旺旺“shop_helper_service”，获取免费8小时试用权限！";
                        return strResult;
                    }
                    else
                    {
                        strResult = userResponse.ErrorMessage + "，请联系客服处理";
                    }
                }
                else if (userResponse == null)
                {
                    return "提取服务器时间失败。" + Environment.NewLine + "请确保网络畅通后重新验证！";
                }
                else
                {
                    // Days are measured against SSServerDate, not the local clock. A deadline 2
                    // days ahead gives state 2 and one 10 days ahead gives 1; a past deadline has
                    // negative TotalDays, so it also meets the first test.
                    e.OrderDeadLine = Renrafen.CommonUtil.DataConvert.ToDateTime(userResponse.ExpiryDate);
                    if (((e.OrderDeadLine - this.SSServerDate).TotalDays <= 3))
                    {
                        e.OrderState = 2;
                    }
                    else if (e.OrderDeadLine > this.SSServerDate)
                    {
                        e.OrderState = 1;
                    }
                    else
                    {
                        e.OrderState = 0;
                    }
                    e.OrderVerNum = Renrafen.CommonUtil.DataConvert.ToInt(userResponse.VersionNum);
                    // Only VersionNum 1 maps to "进阶版"; every other value, including a failed
                    // conversion, is labelled "VIP版".
                    if (e.OrderVerNum == 1)
                    {
                        e.OrderVer = "进阶版";
                    }
                    else
                    {
                        e.OrderVer = "VIP版";
                    }
                }


            }
            else
            {

                if (response != null && response.IsError)
                {
                    // A positive sub-error with a message becomes a one-line hint: line breaks are
                    // stripped, the unauthorized phrase is reworded and a re-authorize instruction
                    // is added.
                    int subErrorCode = Renrafen.CommonUtil.DataConvert.ToInt(response.SubErrorCode);
                    if (subErrorCode > 0)
                    {
                        strResult = response.SubErrorMessage;
                        if (!string.IsNullOrEmpty(strResult))
                        {
                            strResult = strResult.Replace("\r", "");
                            strResult = strResult.Replace("\n", "");
                            strResult = strResult.Replace("淘宝账号未授权", "授权失效，");
                            strResult = strResult + "。再次设置淘宝的导购助手授权后重启客户端";
                            return strResult;
                        }
                    }
                    return "验证Session错误：" + response.ErrorMessage + response.SubErrorMessage;
                }
                else
                {
                    // A null login response is treated as a network failure.
                    return "提取服务器时间失败。" + Environment.NewLine + "请确保网络畅通后重新验证！";
                }
            }

            return strResult;

        }

        /// <summary>
        /// 验证微店店铺
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string VerifyPFWShop(ShopViewEntity e)
        {

            // Fetches at most one page of 100 orders added and updated in the last day; only the
            // auth state of the reply matters, not the orders.
            VOrderList1Request request = new VOrderList1Request();
            request.AddStart = DateTime.Now.AddDays(-1);
            request.AddEnd = DateTime.Now;
            request.UpdateStart = DateTime.Now.AddDays(-1);
            request.UpdateEnd = DateTime.Now;
            request.PageNum = 1;
            request.PageSize = 100;
            request.OrderType = "other";
            request.ApiVersion = "1.0";

            VorderList1Response response = null;
            // The microtime string is computed once and reused for the retry client.
            string microtime = GetMicrotime();

            VdianApiClient vdk = new VdianApiClient("OT100002", GlobalSettings.GetProductName(), GlobalSettings.GetAppSecret(), microtime, e.AuthCode);

            response = vdk.ExecuteRequest<VorderList1Response>(request);
            //检查店铺授权
            if (IsAuthLost(response))
            {
                //重新授权一次
                if (string.IsNullOrEmpty(e.Remark))
                {
                    return "店铺原始授权丢失，请使用最新版本获取2小时授权！";
                }
                // SaveVDShopAuthInfo may replace e.AuthCode, so the client is rebuilt before the
                // single retry.
                this.SaveVDShopAuthInfo(e);
                vdk = new VdianApiClient("OT100002", GlobalSettings.GetProductName(), GlobalSettings.GetAppSecret(), microtime, e.AuthCode);
                response = vdk.ExecuteRequest<VorderList1Response>(request);
                if (IsAuthLost(response))
                {
                    return "店铺原始授权丢失，请使用最新版本获取2小时授权！";
                }
            }

            // A null reply counts as lost authorization; any other reply, even with a different
            // error in its body, counts as success.
            if (response == null)
            {
                return "店铺原始授权丢失，请使用最新版本获取2小时授权！";
            }

            return string.Empty;
        }

        /// <summary>
        /// 微店是否答复店铺授权已失效
        /// </summary>
        private static bool IsAuthLost(VorderList1Response response)
        {
            // A null response or an empty body is never read as lost auth; only these two phrases
            // in the body trigger renewal.
            return response != null && !string.IsNullOrEmpty(response.Body) && (response.Body.IndexOf("用户登陆凭证(token)已失效") >= 0 || response.Body.IndexOf("微店未授权此操作") >= 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetMicrotime()
        {
            // Returns "V" followed by the sub-second part of Taobao.TaobaoTime in minutes. The
            // time is cut to whole seconds, parsed back and subtracted, so 0.5 s gives
            // "V0.00833333333333333" and an exact second gives "V0".
            string sMicrotime = "V";
            //获取时间是时间戳
            string systemMicrotimeStr = Taobao.TaobaoTime.ToString("yyyy-MM-dd HH:mm:ss") + ".0";

            DateTime sMicrotimeDate = DateTime.Parse(systemMicrotimeStr);

            TimeSpan timeSpan = Taobao.TaobaoTime.Subtract(sMicrotimeDate);

            return sMicrotime = sMicrotime + timeSpan.TotalMinutes;
        }

        /// <summary>
        /// 服务器地址
        /// </summary>
        private string SsServerUrl
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Read from AppSettings on every access, falling back to the built-in default URL
                // when the key is absent.
                return Renrafen.CommonUtil.AppConfig.GetConfig("AppSettings", "SsServerUrl", "http://api.example/");
            }
        }

        /// <summary>
        /// 服务器时间
        /// </summary>
        private DateTime SSServerDate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                DateTime dtServer = DateTime.Now;
                try
                {
                    // Local time shifted by the offset kept in DefaultAlibabaClient; if reading it
                    // throws, the error is logged and plain local time is used.
                    dtServer = DateTime.Now - DefaultAlibabaClient.TIME_SPAN;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex.Message);
                    dtServer = DateTime.Now;
                }
                return dtServer;
            }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        private string SsSoftVersion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Fixed version string sent with the user-service lookup.
                return "1.0";
            }
        }

        /// <summary>
        /// 存储微店淘宝授权码
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveVDShopAuthInfo(ShopViewEntity e)
        {
            try
            {
                string taoAcs = GlobalSettings.GetProductName();
                string taoaids = GlobalSettings.GetAppSecret();
                //注册微点帮账户：http://www.weidianbang.com/taowedevelop/VdianAddAccount/taoaids/YYYYY/taoacs/XXXX


                string vdaidurl = "http://www.weidianbang.com/taowedevelop/VdianAddAccount/taoaids/taoaids/taoacs/taoacs";
                // The product name, the Remark code and the app secret are added as parameters;
                // the "?" is then stripped so the result can be posted as a form body.
                vdaidurl = UrlUtil.AddParmToUrl(vdaidurl, "taoacs", taoAcs);
                vdaidurl = UrlUtil.AddParmToUrl(vdaidurl, "code", e.Remark);
                vdaidurl = UrlUtil.AddParmToUrl(vdaidurl, "taoaids", taoaids);


                int iRetryCount = 0;
                do
                {
                    System.Net.WebResponse webResponse = null;
                    Stream resStream = null;
                    StreamReader reader = null;
                    try
                    {
                        // The inner loop makes up to 3 POSTs one second apart. It stops early on a
                        // non-empty reply that lacks the "nginx/0.7.67" marker.
                        int iTryCount = 1;
                        string sResult = string.Empty;
                        while (iTryCount <= 3)
                        {
                            byte[] byteArray = Encoding.ASCII.GetBytes(vdaidurl.Replace("?", ""));
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("https://service.example/Testing/IsOpenPEBService");
                            request.Method = "POST";
                            request.ContentType = "application/x-www-form-urlencoded";
                            request.ContentLength = byteArray.Length;
                            using (System.IO.Stream newStream = request.GetRequestStream())
                            {
                                newStream.Write(byteArray, 0, byteArray.Length);
                            }
                            using (WebResponse response = request.GetResponse())
                            {
                                webResponse = response;
                                reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));
                                sResult = reader.ReadToEnd();
                            }
                            if (!string.IsNullOrEmpty(sResult) && sResult.IndexOf("nginx/0.7.67") < 0)
                            {
                                break;
                            }
                            iTryCount++;
                            Thread.Sleep(1000);
                        }

                        // After three tries the last non-empty reply is used even if it still has
                        // the marker; UpdateVdshopAuth then decides whether anything is saved.
                        if (!string.IsNullOrEmpty(sResult))
                        {
                            UpdateVdshopAuth(sResult, e);
                        }

                    }
                    catch (System.Exception ex)
                    {
                        // Errors, including JSON parse failures from UpdateVdshopAuth, are logged
                        // here. The entity stays unchanged and VerifyPFWShop retries with the old
                        // AuthCode.
                        Log.WriteLog(ex);
                    }
                    finally
                    {
                        // 这里添加通用性的，不管是否出错都要执行的代码。  
                        if (reader != null)
                        {
                            reader.Close();
                            reader.Dispose();
                        }
                        if (resStream != null)
                        {
                            resStream.Close();
                            resStream.Dispose();
                        }
                        if (webResponse != null)
                        {
                            webResponse.Close();
                        }
                    }
                    // The outer loop repeats only when no response object was obtained. The
                    // counter goes 1, 2, 3 and fails at 4, so there are at most four outer passes.
                    // A reply that was read, even a bad one, ends the loop.
                    if (webResponse == null && ++iRetryCount <= 3) continue;
                    break;
                }
                while (true);
            }
            catch (System.Exception e1)
            {
                // Exceptions outside the request loop, such as a failure while building the URL,
                // are logged and swallowed; the caller only sees their effect through the retried
                // query.
                Log.WriteLog("保存淘宝授权失败。");
                Log.WriteLog(e1);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateVdshopAuth(string sDownMac, ShopViewEntity mwd)
        {
            bool bSaveAuth = true;
            // Expects a JSON object with "error" and "data"; a missing "error" object makes the
            // indexer chain throw, and SaveVDShopAuthInfo logs it.
            Newtonsoft.Json.Linq.JObject jsonObj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(sDownMac);
            Newtonsoft.Json.Linq.JValue jError = (Newtonsoft.Json.Linq.JValue)jsonObj["error"]["code"];
            // A positive error.code leaves the entity untouched; a missing or non-positive code
            // lets the data be saved.
            if (jError != null && DataConvert.ToInt(jError.Value) > 0)
            {
                bSaveAuth = false;
            }
            if (bSaveAuth)
            {
                Newtonsoft.Json.Linq.JValue access_token = (Newtonsoft.Json.Linq.JValue)jsonObj["data"]["access_token"];
                if (access_token != null)
                {
                    // The new token is stored after it passes through RijndaelCrypt.EncryptTo, and
                    // VerifyPFWShop passes the stored value to the rebuilt client.
                    mwd.AuthCode = DataConvert.ToString(access_token.Value);
                    if (!string.IsNullOrEmpty(mwd.AuthCode))
                    {
                        mwd.AuthCode = RijndaelCrypt.EncryptTo(mwd.AuthCode);
                    }
                }
                Newtonsoft.Json.Linq.JValue expires_in = (Newtonsoft.Json.Linq.JValue)jsonObj["data"]["expires_in"];
                if (expires_in != null)
                {
                    // expires_in is in seconds from Taobao.TaobaoTime; 7200 gives a time two hours
                    // later.
                    mwd.R2_expires_in = Taobao.TaobaoTime.AddSeconds(DataConvert.ToDouble(DataConvert.ToInt(expires_in.Value)));
                }
                Newtonsoft.Json.Linq.JValue vaid = (Newtonsoft.Json.Linq.JValue)jsonObj["data"]["code"];
                if (vaid != null)
                {
                    // The returned code replaces Remark, so the next renewal posts this newer
                    // code.
                    mwd.Remark = DataConvert.ToString(vaid.Value);
                }
            }
        }
    }
}
