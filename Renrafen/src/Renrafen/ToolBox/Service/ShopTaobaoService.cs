/*
 * Checks the shop settings a user entered against marketplace services and writes any failure back
 * onto the shop entity as a message. CheckShop runs the base class CheckDefault first, then the
 * PDD check. It attaches the resulting text as a row-level error only when no field-level error is
 * already recorded. Private helpers call the PDD API and, through a gateway, the Taobao seller API
 * with a time-salted token. They turn the responses into user-facing messages and set IsMall. An
 * empty or null result means the check passed. CheckOldShop logs in with account credentials and
 * stores the mall id and cookie on success.
 */
using Alibaba.Api;
using TELBEVEL;
using TELBEVEL.Request;
using TELBEVEL.Response;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.IService.ToolServer.PDD;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Business.Service.ToolServer.PDD;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Service.Cache;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Text;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 店铺验证 服务层
    /// </summary>
    internal class ShopTaobaoService : ShopService, IShopTaobaoService
    {
        public ShopTaobaoService(IShopSetDao shopSetDao)
            : base(shopSetDao)
        {
        }

        /// <summary>
        /// Read from configuration on every access; the value is not cached.
        /// </summary>
        private string LoginDomainName { get { return AppConfig.GetConfig("AppConfig", "Domain", "Login"); } }

        /// <summary>
        /// 获取校正后的当前时间
        /// </summary>
        private DateTime NowTime
        {
            get
            {
                DateTime nowtime = DateTime.Now;
                try
                {
                    // Subtracts DefaultAlibabaClient.TIME_SPAN from the local clock. If that
                    // throws, the error is logged and the uncorrected local time is used instead.
                    nowtime = DateTime.Now - DefaultAlibabaClient.TIME_SPAN;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex.Message);
                    nowtime = DateTime.Now;
                }
                return nowtime;
            }
        }

        #region 老版本验证店铺时用的方法
        //验证店铺
        public string CheckOldShop(ShopViewEntity shop)
        {

            // Copies the shop's account, password, code and token onto the login request. The SMS
            // verification code is sent only when the user filled one in.
            LoginRequest loginrequest = new LoginRequest();
            loginrequest.UserName = shop.Acount;
            loginrequest.Password = shop.AuthCode;
            loginrequest.AuthCode = shop.code;
            loginrequest.Token = shop.codeToken;
            if (!string.IsNullOrEmpty(shop.MobileCode))
            {
                loginrequest.VerificationCode = shop.MobileCode;
            }
            LoginResponse response = loginrequest.Login();
            // Success needs a response, its userInfo and a non-empty mall_id. The id becomes
            // UserId via DataConvert.ToLong, the cookie is kept in Remark, and an empty string
            // signals success.
            if (response != null && response.userInfo != null && !string.IsNullOrEmpty(response.userInfo.mall_id))
            {
                shop.UserId = DataConvert.ToLong(response.userInfo.mall_id);
                shop.Remark = response.cookie;
                return "";
            }
            if (response == null)
            {
                return "账号或密码错误，请核实后重新配置";
            }

            // The mobile number is stored on the shop even though this login did not succeed.
            if (!string.IsNullOrEmpty(response.mobile))
            {
                shop.Mobile = response.mobile;
            }
            // Messages that mention a verification code are returned verbatim. Other messages are
            // wrapped in the generic wrong-credentials text, and the raw Body is used when there
            // is no error_msg at all.
            if (response.error_msg != null && !string.IsNullOrEmpty(response.error_msg) && response.error_msg.IndexOf("验证码") >= 0)
            {
                return response.error_msg;
            }
            else if (!string.IsNullOrEmpty(response.error_msg))
            {
                return "账号或密码错误，请核实后重新配置(" + response.error_msg + ")";
            }
            else
            {
                return "账号或密码错误，请核实后重新配置(" + response.Body + ")";
            }
        }
        #endregion

        #region 验证店铺
        /// <summary>
        /// 验证店铺
        /// </summary>
        /// <returns></returns>
        public string CheckShop(ShopViewEntity shop)
        {
            // A non-empty message from the base checks stops validation before any remote call.
            string err = CheckDefault(shop);
            if (!string.IsNullOrEmpty(err))
            {
                return err;
            }

            err = CheckPDDShop(shop);

            object objRowIndex = null;
            // The generic error is set only when GetError reports nothing. This keeps a more
            // specific field-level error that was set earlier.
            if (!string.IsNullOrEmpty(err) && string.IsNullOrEmpty(shop.GetError(ref objRowIndex)))//使用服务器验证通过后则往列控件中添加错误信息
            {
                shop.SetErrInfo(err);
            }
            return err;
        }
        #endregion

        #region 验证拼多多
        /// <summary>
        /// 验证拼多多
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private string CheckPDDShop(ShopViewEntity shop)
        {
            string strResult = string.Empty;
            #region 检查错误信息
            object objRowIndex = null;
            // Same guard as in CheckShop: a row-level error is added only if no error is already
            // present.
            if (!string.IsNullOrEmpty(strResult) && string.IsNullOrEmpty(shop.GetError(ref objRowIndex)))
            {
                shop.SetErrInfo(strResult);
            }
            #endregion

            return strResult;
        }

        #endregion


        #region 验证授权码
        /// <summary>
        /// 验证授权码
        /// </summary>
        /// <returns></returns>
        private string CheckAuthCodeRigth(ShopViewEntity shop)
        {
            // Used as a probe call, so any successful response shows that the shop's grant is
            // usable.
            TELBEVEL.Request.pddGoodsCountryGetRequest request = new TELBEVEL.Request.pddGoodsCountryGetRequest();

            // The shop's AppKey is passed as the last constructor argument.
            var client = new Renrafen.ToolBox.Business.Service.ToolServer.PDD.DefaultPDDClientExtend(PddAppInfo.RequestUrl, "YOUR_PDD_CLIENT_ID", PddAppInfo.appSecret
                , shop.AppKey);
            // A null response, even after retries, is reported as an invalid or expired
            // authorization code.
            var response = client.ExecuteWithRetryTime(request);
            if (response == null)
            {
                Log.WriteLog("response为空;");
                return "授权码错误或已过期，请重新获取新的授权码！";
            }
            else if (response.errorResponse != null)
            {
                Log.WriteLog(shop.ShopName + "原因:" + response.errorResponse.error_msg);
                // The fallback runs only for cancelled or expired messages and only when ShopId is
                // non-zero. In that case a client is fetched from DefaultPDDClientExtendFactory by
                // ShopId.
                if (response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0 || response.errorResponse.error_msg.IndexOf("已过期") >= 0)
                {
                    if (shop.ShopId != 0)
                    {
                        client = DefaultPDDClientExtendFactory.GetPDDClientFromSSFX(shop.ShopId);
                        if (client != null)
                        {
                            // Retries the same request with the fallback client, and a clean
                            // response returns an empty string. If this second call fails with
                            // some other message, control falls through to the final return, which
                            // quotes the second response.
                            response = client.ExecuteWithRetryTime(request);
                            if (response == null)
                            {
                                Log.WriteLog("response为空;");
                                return "授权码错误或已过期，请重新获取新的授权码！";
                            }
                            else if (response.errorResponse != null)
                            {
                                Log.WriteLog(shop.ShopName + "原因:" + response.errorResponse.error_msg);
                                if (response.errorResponse.error_msg.IndexOf("授权已被取消") >= 0 || response.errorResponse.error_msg.IndexOf("已过期") >= 0)
                                {
                                    return "授权码错误或已过期，请重新获取新的授权码！(" + response.errorResponse.error_msg + ")";
                                }
                            }
                            else
                            {
                                return "";
                            }
                        }
                        else
                        {
                            // The factory gave no client, so the message from the first response
                            // is reported.
                            return "授权码错误或已过期，请重新获取新的授权码！(" + response.errorResponse.error_msg + ")";
                        }
                    }
                }
                // Reached for non-matching messages, for ShopId 0, and for a non-matching error
                // from the fallback call.
                return "授权码错误或已过期，请重新获取新的授权码！(" + response.errorResponse.error_msg + ")";
            }
            return "";
        }
        #endregion

        #region 验证淘宝
        /// <summary>
        /// 验证淘宝店铺
        /// </summary>
        /// <returns></returns>
        private string CheckTaobaoShop(ShopViewEntity shop)
        {
            string err = string.Empty;

            // A colon in the account marks a sub-account, such as "name:sub", and only main
            // accounts are accepted here.
            if (shop.Acount.IndexOf(':') >= 0)
            {
                err = "配置淘宝/天猫网店时，只能用主账号，不能用子账号";
                shop.SetErrInfo(err, "Acount");
                return err;
            }

            if (string.IsNullOrEmpty(shop.AuthCode))
            {
                err = "请获取并填写授权码";
                shop.SetErrInfo(err, "AuthCode");
                return err;
            }

            // CheckTaobaoApp may set its own field-level error, which the guard below then leaves
            // in place.
            err = CheckTaobaoApp(shop);

            object objRowIndex = null;
            if (!string.IsNullOrEmpty(err) && string.IsNullOrEmpty(shop.GetError(ref objRowIndex)))
            {
                shop.SetErrInfo(err);
            }
            return err;
        }

        /// <summary>
        /// 检查淘宝app
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private string CheckTaobaoApp(ShopViewEntity shop)
        {

            // spid is computed once and shared by the client and the token, because its minute
            // suffix changes between calls. The token is AuthCode + spid, turned into UTF-8 bytes
            // and hex-encoded.
            string spid = GetSszgpassword();
            string sstoken = shop.AuthCode + spid;

            sstoken = Base16.Byte2HEX(Encoding.UTF8.GetBytes(sstoken));

            DefaultTopClientExtend client = new DefaultTopClientExtend("https://top-gateway.example/Handlers/TopApiDefaultTopClientHandler.ashx", TaobaoAppInfo.TbAppKey, TaobaoAppInfo.TbAppSecret
                , spid, sstoken);

            UserSellerGetRequest req = new UserSellerGetRequest();
            // The nick is used for the account match below and the type is used for IsMall.
            req.Fields = "user_id,nick,type";
            UserSellerGetResponse rsp = null;
            try
            {
                // An exception is logged and its message returned as the error, without marking
                // any field.
                rsp = client.Execute(req, sstoken);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return ex.Message;
            }
            if (rsp == null)
            {
                return "淘宝接口访问失败";
            }

            string result = null;
            string errorCode = string.Empty;
            if (rsp.IsError)//有应用级错误
            {
                errorCode = rsp.ErrCode;
                // These four error codes map to a fixed wrong-auth-code message. For any other
                // code, SubErrMsg is preferred and ErrMsg is the fallback.
                if (errorCode == "29" || errorCode == "25" || errorCode == "27" || errorCode == "500")
                {
                    result = "输入的授权码不正确";
                    shop.SetErrInfo(result, "AuthCode");
                }
                else
                {
                    if (!string.IsNullOrEmpty(rsp.SubErrMsg))
                    {
                        result = rsp.SubErrMsg;
                    }
                    else
                    {
                        result = rsp.ErrMsg;
                    }
                    shop.SetErrInfo(result, "AuthCode");
                }
            }
            else
            {
                // A successful call without a user is blamed on the account field.
                if (rsp.User == null)
                {
                    result = "淘宝账号输入错误，请输入正确的淘宝网店帐号";
                    shop.SetErrInfo(result, "Acount");
                }
                else
                {
                    // The account must equal the nick or start with nick + ":". With nick "abc",
                    // "abc" and "abc:1" pass but "abcd" fails.
                    if (shop.Acount != rsp.User.Nick && shop.Acount.IndexOf(rsp.User.Nick + ":") != 0)
                    {
                        result = "淘宝帐号和授权码不匹配。" + Environment.NewLine + "请务必使用当前网店帐号登录淘宝，以获取与当前帐号匹配的授权码!";
                        shop.SetErrInfo(result, "AuthCode");
                    }
                    else
                    {
                        // Type "B" marks a mall shop, and any other type clears IsMall.
                        if (rsp.User.Type == "B")
                        {
                            shop.IsMall = true;
                        }
                        else
                        {
                            shop.IsMall = false;
                        }
                    }
                }
            }
            // Stays null when every check passed.
            return result;
        }
        #endregion

        /// <summary>
        /// 获取口令加上当天已过的分钟数
        /// </summary>
        /// <returns></returns>
        private static string GetSszgpassword()
        {
            string spid = "YOUR_TOKEN_PASSWORD";
            // Midnight of today is built by formatting the date and parsing it back. At 10:30:15
            // TotalMinutes is 630.25, and it is appended using the current culture's number
            // format.
            string datetime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime dt = DateTime.Parse(datetime);
            TimeSpan tp = DateTime.Now.Subtract(dt);
            return spid + tp.TotalMinutes;
        }
    }
}
