using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Business.Service.ToolServer.Taobao;
using Renrafen.CommonUtil;
using Top.Api.Response;
using Top.Api.Util;
using Top.Api;
using Top.Api.Request;
using Renrafen.ToolBox.Engine;
using TaobaoAppSettings;
using ShopStoreData;
using ShopSync;
using TopApi;

namespace ShopAuthentication
{
    /// <summary>
    /// 淘宝产品授权执行器
    /// </summary>
    internal static class ShopSessionCache
    {
        #region 字段
        /// <summary>
        /// 已初始化
        /// </summary>
        private static bool hasInited = false;
        /// <summary>
        /// 店铺授权码缓存
        /// </summary>
        private static Dictionary<int, TopContext> shopDict = null;
        /// <summary>
        /// 定时器
        /// </summary>
        private static Timer innerTimer = null;
        private class AuthTask
        {
            private Sys_shop shopParm = null;
            public Sys_shop GetShop()
            {
                return shopParm;
            }
            public void SetShop(Sys_shop shop )
            {
                this.shopParm = shop;
            }
            private bool refreshing = false;
            public bool IsRefreshing()
            {
                return refreshing;
            }
            public void SetRefreshing(bool refreshing)
            {
                this.refreshing = refreshing;
            }
            private bool pending = false;
            public bool IsPending()
            {
                return pending;
            }
            public void SetPending(bool pending)
            {
                this.pending = pending;
            }
            private string error ;
            public string Error
            {
                get { return error ; }
                set { error  = value; }
            }
        }
        private delegate void StartTimerHandler();
        private static AuthTask timerRunner = null;
        private static IShopStoreDao shopAuthDao = null;
        private static object locker = new object();
        /// <summary>
        /// 默认应用密钥
        /// </summary>
        private const string DefaultAppSecret = "YOUR_APP_SECRET";
        #endregion

        #region 载入初始化
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static ShopSessionCache()
        {
            shopDict = new Dictionary<int, TopContext>();
            hasInited = false;
            timerRunner = null;
            innerTimer = null;
            shopAuthDao = ObjectGetter.GetDao<IShopStoreDao>();
        }
        /// <summary>
        /// 初始化定时器
        /// </summary>
        private static void initTimer()
        {
            if (hasInited)
                return;
            lock (locker)
            {
                if (hasInited)
                    return;
                innerTimer = new Timer();
                innerTimer.Interval = 1000;
                innerTimer.Tick += new EventHandler(timer_Tick);
                innerTimer.Enabled = true;
                hasInited = true;
            }
        }
        /// <summary>
        /// 在界面线程中开启定时器
        /// </summary>
        private static void startTimer()
        {
            if (hasInited)
                return;
            if (Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired)
            {
                StartTimerHandler handler = new StartTimerHandler(initTimer);
                Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.Invoke(handler);
            }
            else
            {
                initTimer();
            }
        }
        #endregion

        #region 方法入口
        /// <summary>
        /// 执行淘宝的授权
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        internal static TopContext GetTopContext(Sys_shop shop, bool r2RefeshTokenRight, bool w2RefeshTokenRight )
        {
            if (shop.Sysid != 1 && shop.Sysid != 11)
                throw new Exception("淘宝授权器只适用于天猫或淘宝系统");
            //
            int shopid = shop.Id;
            bool needRefeshToken = needRefreshToken(shop, r2RefeshTokenRight, w2RefeshTokenRight);
            //
            if (!needRefeshToken && shopDict != null && shopDict.ContainsKey(shopid) )
            {
                return shopDict[shopid];
            }
            
            string appkey = RuntimeSettings.PrimaryValue();
            string appSecret = DefaultAppSecret;
            if (!string.IsNullOrEmpty(shop.Appkey))
            {
                appkey = shop.Appkey;
            }
            if (appkey == RuntimeSettings.PrimaryValue())
            {
                appSecret = RuntimeSettings.SecondaryValue();
            }

            //不存在的话则重新获取了
            string authcode = shop.Authcode;
            if (!needRefeshToken && !string.IsNullOrEmpty(authcode) )
            {
                bool valid = false;
                string accessToken = string.Empty;
                long sellerId = 0;
                bool isTMall = false;
                int sellerCreditLevel;
                #region 验证添加XXX
                lock (locker)
                {
                    //===========检测合法性============
                    accessToken = RijndaelCrypt.DecryptTo(authcode);

                    valid = ValidateSession(shop.Sysid, accessToken, shop.Username, out sellerId, out isTMall, out sellerCreditLevel, appkey, appSecret);
                    if (valid)
                    {

                        bool needSave = false;
                        if (shop.UserId <= 0 && sellerId > 0)
                        {
                            shop.UserId = sellerId;
                            needSave = true;
                        }

                        if (isTMall && shop.Istmall == 0)
                        {
                            shop.Istmall = isTMall ? 1 : 0;
                            needSave = true;
                        }

                        shop.Credit = sellerCreditLevel;

                        if (needSave)
                        {
                            shop.Modifydate = DateTime.Now;
                            shopAuthDao.InsertOrUpdateShop(shop);
                        }

                        //==============正常情况==============
                        TopContext normalContext = getTopContext(appkey, accessToken, string.Empty, sellerId , shop.Username );
                        if (shopDict == null)
                        {
                            shopDict = new Dictionary<int, TopContext>();
                        }
                        shopDict[shopid] = normalContext;
                        return normalContext;
                    }
                }
                #endregion
            }
            startTimer();
            //获取授权
            return getTopContextByShop(shop);
        }
        /// <summary>
        /// 设置计时运行器
        /// </summary>
        /// <param name="par"></param>
        /// <returns></returns>
        private static object SetTimerRunner(params object[] par)
        {
            if (par != null && par.Length > 0)
            {
                SetTimerRunner(DataConvert.ToInt(par[0]));
            }
            else
            {
                if (timerRunner != null && timerRunner.GetShop() != null && timerRunner.GetShop().Id > 0)
                {
                    SetTimerRunner(timerRunner.GetShop().Id);
                }
                else
                {
                    SetTimerRunner(0);
                }
            }
          
            return null;
        }
        /// <summary>
        /// 设置TimeRuner
        /// </summary>
        /// <param name="shopId"></param>
        private static void SetTimerRunner(int shopId)
        {
            if (shopId <= 0)
            {
                return;
            }
            //等待任何非该店的授权过程结束
            while (timerRunner != null && timerRunner.IsPending())
            {
                //如果已经获得上下文
                if (shopDict.ContainsKey(shopId))
                {
                    timerRunner = null;
                    return;
                }
                System.Threading.Thread.Sleep(1000);
            }
            lock (locker)
            {
                //如果是该店铺的
                if (timerRunner != null && shopId == timerRunner.GetShop().Id)
                {
                    if (timerRunner != null && !string.IsNullOrEmpty(timerRunner.Error))
                    {
                        string error = timerRunner.Error;
                        timerRunner = null;
                        throw new Exception("授权失败:" + error);
                    }
                    timerRunner = null;
                }//否则，统一设置为空
                else
                {
                    timerRunner = null;
                }
            }
        }

        /// <summary>
        /// 根据店铺获取上下文
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private static TopContext getTopContextByShop(Sys_shop shop)
        {
            if (shop == null)
            {
                return getTopContext(null, null, null, 0, null);
            }
            int hasTimerRunnerId = 0;
            if (timerRunner == null)
            {
                lock (locker)
                {
                    if (timerRunner == null)
                    {
                        timerRunner = new AuthTask();
                        timerRunner.SetShop(shop);
                        timerRunner.SetRefreshing(false);
                        timerRunner.Error = string.Empty;
                        timerRunner.SetPending(true);
                        if (shopDict != null && shopDict.ContainsKey(shop.Id))
                        {
                            shopDict.Remove(shop.Id);
                        }
                    }
                    else
                    {
                        hasTimerRunnerId = timerRunner.GetShop().Id;
                    }
                }
            }
            else if (timerRunner.GetShop()!=null )
            {
                hasTimerRunnerId = timerRunner.GetShop().Id;
            }
            //开启授权定时器
            if ( !Renrafen.ToolBox.Tool.ToolServer.InvokeLabel.InvokeRequired )
            {
                Renrafen.ToolBox.Common.ExcuteUseProgessBar.Excute("请在弹出的页面中进行授权", SetTimerRunner , new object[] { shop.Id });
            }
            else
            {
                SetTimerRunner(shop.Id);
            }
            //当前等待线程有其他跑出
            if (hasTimerRunnerId > 0 && shop.Id != hasTimerRunnerId)
            {
                return getTopContextByShop(shop);
            }
            //最后检测是否获取到
            if (shopDict.ContainsKey(shop.Id))
            {
                return shopDict[shop.Id];
            }
            return getTopContext(null, null, null, 0, null);
        }
        #endregion

        #region 静默授权功能
        /// <summary>
        /// 计时器开始执行
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            if (timerRunner != null &&  timerRunner.GetShop() != null && !timerRunner.IsRefreshing())
            {
                //正在授权中不再进入
                timerRunner.SetRefreshing(true);
                Sys_shop shop = timerRunner.GetShop();

                try
                {
                    doSilenceAuth(shop);
                }
                catch (Exception ex)
                {
                    Log.WriteLog("淘宝授权定时执行出现异常", ex);
                    timerRunner.SetPending(false);
                    timerRunner.Error = ex.Message;
                }

            }
        }
        /// <summary>
        /// 执行静默授权
        /// </summary>
        /// <param name="shop"></param>
        private static void doSilenceAuth(Sys_shop shop)
        {
            try
            {
                #region 静默授权
                MyWebBrowser browser = new MyWebBrowser();
                //开启下载
                browser.DownloadJava = true;
                browser.DownloadImages = true;
                browser.DownloadFrames = true;
                browser.DownloadScripts = true;
                //执行
                string url = TaobaoSetting.PreInstallAuthUrl + RuntimeSettings.PrimaryValue();

                browser.Navigate2(url);

                CheckTaobaoAuthCodeForm authForm = new CheckTaobaoAuthCodeForm(browser, shop, string.Empty);
                DialogResult result = authForm.ShowDialog();
                if (result == DialogResult.OK)//一切成功
                {
                    //获取授权码
                    string authCode = string.Empty;
                    string authState = string.Empty;
                    string taobaoUserNick = string.Empty;
                    string expiresIn = string.Empty;
                    string refreshTokenValidPeriod = string.Empty;
                    long taobaoUserId = 0;
                    //
                    ParseAuthCallback(authForm.AuthCode, out authCode, out authState, out taobaoUserNick, out expiresIn, out refreshTokenValidPeriod, out taobaoUserId);
                    if (taobaoUserId <= 0  && authForm.UserId > 0 )
                    {
                        taobaoUserId = authForm.UserId;
                    }
                   
                    //更新店铺信息
                    updateShopAuthInfo(authCode, authState, taobaoUserNick, expiresIn, refreshTokenValidPeriod, taobaoUserId, authForm.IsTMall , authForm.Level , shop);

                    //更新计时信息
                    setTimerRunnerUpdateOk(shop.Id, string.Empty);
                }
                else
                {
                    setTimerRunnerUpdateOk(shop.Id, "取消授权");
                }
                WebBrowserDisposer.AddWebBrowserNeedDispose(browser);
                #endregion
            }
            catch(Exception ex)
            {
                Log.WriteLog(ex);
                setTimerRunnerUpdateOk(shop.Id, "执行授权出现错误:" + ex.Message );
            }
        }
        /// <summary>
        /// 设置计时器授权信息成功
        /// </summary>
        /// <param name="errorDetail"></param>
        private static void setTimerRunnerUpdateOk(int shopId, string errorDetail)
        {
            if (timerRunner != null && timerRunner.GetShop() !=null && shopId == timerRunner.GetShop().Id )
            {
                timerRunner.Error = errorDetail;
                timerRunner.SetPending(false);
            }
        }
        /// <summary>
        /// 获取TopContext
        /// </summary>
        /// <param name="topAppKey"></param>
        /// <param name="topAccessToken"></param>
        /// <returns></returns>
        private static TopContext getTopContext(string topAppKey, string topAccessToken, string topSignature , long topUserId , string topUserNick)
        {
            TopContext context = new TopContext();
            context.AppKey=topAppKey;
            context.SessionKey = topAccessToken;
            context.Signature = topSignature;
            context.UserId = topUserId;
            context.UserNick = topUserNick ;
            //返回对象
            return context;
        }
        #endregion

        #region 授权相关的API函数
        /// <summary>
        /// 检测authcode是否合法
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        internal static bool ValidateSeller(int sysId, string accessToken, string userNick , out long userId , out bool isTMall , out int sellerCreditLevel)
        {
            return ValidateSession(sysId, accessToken, userNick, out userId, out isTMall,out sellerCreditLevel , RuntimeSettings.PrimaryValue(), DefaultAppSecret);
        }
        /// <summary>
        /// 检测是否需要刷新
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        private static bool needRefreshToken(Sys_shop shop, bool r2RefeshTokenRight, bool w2RefeshTokenRight)
        {
            if (shop == null)
            {
                return false;
            }
            string Authcode = shop.Authcode;
            if (string.IsNullOrEmpty(Authcode))
            {
                return true;
            }
            DateTime nowTime = DateTime.Now;
            if (w2RefeshTokenRight && nowTime >= shop.W2_expires_in)
            {
                return true;
            }
            if (r2RefeshTokenRight &&  nowTime >= shop.R2_expires_in)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检测店铺授权是否合法
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        internal static bool ValidateSession(int sysId, string accessToken, string userNick, out long userId , out bool isTMall , out int sellerCreditLevel, string appKey , string appSecret)
        {
            userId = 0;
            isTMall = false;
            sellerCreditLevel = 0;
            string signature = getAppKeySignature();

            //开始准备check
            string accessTokenWithSign = accessToken + signature;
            accessTokenWithSign = Base16.Byte2HEX(Encoding.UTF8.GetBytes(accessTokenWithSign));
            string topSign = accessTokenWithSign;
            //淘宝的还是特殊处理，淘宝当卖家进行了授权后，授权的是主账户，而不是子账户UserID
            if (sysId == 1)
            {
                TopApiClient client = new TopApiClient(TaobaoSetting.Url, appKey, appSecret, signature, topSign);

                UserSellerGetRequest getReq = new UserSellerGetRequest();
                getReq.Fields = "user_id,nick,type";
                try
                {
                    UserSellerGetResponse getResponse = client.Execute(getReq, topSign);
                    if (getResponse.IsError) return false;
                    if (getResponse.User == null)
                    {
                        return false;
                    }
                    //符合结果
                    if (DataConvert.ToString(getResponse.User.Nick).ToLower() == DataConvert.ToString(userNick).ToLower())
                    {
                        userId = getResponse.User.UserId;
                        if (getResponse.User.Type == "B")
                        {
                            isTMall = true;
                        }
                        if (getResponse.User.SellerCredit != null)
                        {
                            sellerCreditLevel = (int)getResponse.User.SellerCredit.Level;
                        }
                        return true;
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                    return false;
                }
            }
            else //使用旧网店的做法
            {
                TopApiClient client = new TopApiClient(TaobaoSetting.Url, RuntimeSettings.PrimaryValue(), DefaultAppSecret, signature, topSign);

                FenxiaoLoginUserGetRequest req = new FenxiaoLoginUserGetRequest();
                FenxiaoLoginUserGetResponse rep = null;
                try
                {
                    rep = client.Execute(req, topSign);
                    if (rep == null)
                    {
                        return false;
                    }
                    if (rep.IsError)
                    {
                        return false;
                    }
                    if (rep.LoginUser == null )
                    {
                        return false;
                    }
                    //非卖家类型
                    if (rep.LoginUser.UserType != "P" && rep.LoginUser.UserType != "F")
                    {
                        return false;
                    }
                    //nick名字不符
                    if (rep.LoginUser.Nick != userNick && userNick.IndexOf(rep.LoginUser.Nick + "(排除密码)") != 0)
                    {
                        return false;
                    }
                    userId = rep.LoginUser.UserId;
                    return true;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// 获取AppKey签名
        /// </summary>
        /// <returns></returns>
        private static string getAppKeySignature()
        {
            string sysSign = "sign";
            string timeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "+08:00";
            DateTime getDateTime = DateTime.Parse(timeStamp);
            TimeSpan ts = DateTime.Now.Subtract(getDateTime);
            return sysSign + ts.TotalMinutes;
        }
        #endregion

        #region 授权相关的无API函数
        /// <summary>
        /// 从url中获取授权信息的编码
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        internal static void ParseAuthCallback(string url, out string authCode, out string authState, out string sellerNick, out string expiresIn, out string refreshTokenValidPeriod , out long sellerId)
        {
            //先初始化
            authCode = string.Empty;
            authState = string.Empty;
            sellerNick = string.Empty;
            expiresIn = string.Empty;
            refreshTokenValidPeriod = string.Empty;
            sellerId =0 ;
            //
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            //
            url = url.Trim();
            int lastIndex;
            //====提取AuthCode====
            if (url.IndexOf("redirect_url=") >= 0)
            {
                int pos = url.IndexOf("redirect_url=");
                authCode = url.Substring(pos + 13);
                lastIndex = authCode.IndexOf("&code=");
                authCode = authCode.Substring(0, lastIndex);
            }
            //====提取授权信息====
            if (url.IndexOf("authorize_result=") >= 0)
            {
                string result = string.Empty;
                int pos = url.IndexOf("authorize_result=");
                result = url.Substring(pos + 17);
                lastIndex = result.IndexOf("&code=");
                result = result.Substring(0, lastIndex);
                //进行URL解码
                IDictionary<string, string> dict = TopUtils.DecodeTopParams(result);
                
                authState = (dict["state"]).ToString();
                sellerNick = (dict["taobao_user_nick"]).ToString();
                expiresIn = (dict["expires_in"]).ToString();
                refreshTokenValidPeriod = (dict["refresh_token_valid_period"]).ToString();
                sellerId = DataConvert.ToLong((dict["taobao_user_id"]).ToString());
            }
            //====如果不存在直接返回====
            if (string.IsNullOrEmpty(authCode))
            {
                authCode = url;
            }
        }
        /// <summary>
        /// 更新店铺的授权信息
        /// </summary>
        /// <param name="authCode"></param>
        /// <param name="expiresIn"></param>
        /// <param name="refreshTokenValidPeriod"></param>
        /// <param name="shop"></param>
        private static void updateShopAuthInfo(string authCode , string authState, string taobaoUserNick, string expiresIn ,string refreshTokenValidPeriod , long taobaoUserId, bool isTMall, int level, Sys_shop shop)
        {
            if (shop == null || string.IsNullOrEmpty(authCode))
            {
                return;
            }
            int shopId = shop.Id;
            //===========加密授权并更新================
            shop.Authcode = RijndaelCrypt.EncryptTo(authCode);
            //===========刷新时间=================
            DateTime w2ExpireTime = DateTime.Now.AddSeconds(DataConvert.ToDouble(expiresIn));
            if (w2ExpireTime > shop.W2_expires_in)
            {
                shop.W2_expires_in = w2ExpireTime;
            }
            DateTime r2ExpireTime = DateTime.Now.AddSeconds(DataConvert.ToDouble(refreshTokenValidPeriod));
            if (r2ExpireTime > shop.R2_expires_in)
            {
                shop.R2_expires_in = r2ExpireTime;
            }
            //============刷新用户ID===============
            if (taobaoUserId > 0)
            {
                shop.UserId = taobaoUserId;
            }
            //============刷新信用等级和店铺类型==============
            shop.Credit = level; 
            shop.Istmall = isTMall ? 1 : 0;
            //============更新时间=================
            shop.Modifydate = DateTime.Now;
            //============更新数据=================
            shopAuthDao.InsertOrUpdateShop(shop);
            //============进行授权缓存=============
            TopContext context = getTopContext(RuntimeSettings.PrimaryValue(), authCode, string.Empty , taobaoUserId ,  taobaoUserNick);
            shopDict[shopId] = context;
            //=================同步店铺信息================
            ShopSyncer.GetInstance().SyncShop(shop); 
        }
        #endregion
    }
}
