namespace ShopAuthCaching;
using App.Alibaba.Config;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlibabaShopSync;
using ShopData;
using ShopPresenter;
using StringResources;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

internal static class ShopAuthCache
{
    private class RefreshTask
    {
        private Sys_shop shop;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Sys_shop GetShop()
        {
            return shop;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetShop(Sys_shop value)
        {
            shop = value;
        }

        private bool pending;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsPending()
        {
            return pending;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPending(bool value)
        {
            pending = value;
        }

        private bool refreshing;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsRefreshing()
        {
            return refreshing;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetRefreshing(bool value)
        {
            refreshing = value;
        }

        private string error;
        public string Error
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return error; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { error = value; }
        }
    }

    private static bool timerStarted;
    private static Dictionary<int, string> authCodes;
    private static Timer timer;

    private static RefreshTask currentTask;
    private static IShopDao shopDao;
    private static object syncRoot;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ShopAuthCache()
    {
        timerStarted = false;
        authCodes = null;
        timer = null;
        currentTask = null;
        shopDao = null;
        syncRoot = new object();
        authCodes = new Dictionary<int, string>();
        lastCheckTime = DateTime.Now;
        timerStarted = false;
        currentTask = null;
        shopDao = ObjectGetter.GetDao<IShopDao>();
    }

    static DateTime lastCheckTime;

    /// <summary>
    /// 定时器，每200毫秒检查一次，看是否需要获取sessionkey
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void StartTimer()
    {
        if (timerStarted) return;
        timer = new Timer();
        timer.Interval = 200;
        timer.Tick += OnTimerTick;
        timer.Enabled = true;
        timerStarted = true;
    }
    /// <summary>
    /// 清除指定分组下的seesionkey
    /// </summary>
    /// <param name="shopId"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ClearAuthCode(int shopId)
    {
        if (authCodes.ContainsKey(shopId))
        {
            authCodes.Remove(shopId);
        }
    }

    private delegate void UiAction();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void EnsureTimerStarted()
    {
        if (ToolServer.InvokeLabel.InvokeRequired)
        {
            UiAction action = new UiAction(StartTimer);
            ToolServer.InvokeLabel.Invoke(action);
        }
        else
        {
            StartTimer();
        }
    }

    /// <summary>
    /// 检查是否有最新的授权码
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsAuthExpired(Sys_shop shop)
    {
        if (shop == null) {
            return false;
        }

        string authcode = shop.Authcode;
        if (string.IsNullOrEmpty(authcode))
        {
            return true;
        }

        DateTime expire = shop.R2_expires_in;
        if (DateTime.Now >= expire)
        {
            //用refreshToken 重新获取 sessionkey
            string refreshToken = shop.Password;
            if (string.IsNullOrEmpty(refreshToken))
            {
                return true;
            }

            refreshToken = RijndaelCrypt.DecryptTo(refreshToken);
            if (string.IsNullOrEmpty(refreshToken))
            {
                return true;
            }

            DateTime refreshExpir = shop.W2_expires_in;
            if (DateTime.Now >= refreshExpir)
            {
                return true;
            }

            string username = string.Empty;
            string sszgusername = string.Empty;
            DateTime dt = DateTime.Now;
            bool requestFailed;
            authcode = RefreshSessionKey(refreshToken, shop, out dt, out username, out sszgusername, out requestFailed);

            if (string.IsNullOrEmpty(authcode) && requestFailed)
            {
                return true;
            }

            if (string.IsNullOrEmpty(authcode))
            {
                shop.Authcode = string.Empty;
                shop.R2_expires_in = DateTime.Now;
                shop.Password = string.Empty;
                shop.W2_expires_in = DateTime.Now;
                shopDao.InsertOrUpdateShop(shop);
                return true;
            }
            else
            {
                shop.Authcode = RijndaelCrypt.EncryptTo(authcode);
                shop.R2_expires_in = dt;
                shop.Username = username;
                shop.Sszgusername = sszgusername;
                shopDao.InsertOrUpdateShop(shop);
                authCodes[shop.Id] = authcode;
                return false;
            }
        }

        return false;
    }
    /// <summary>
    /// 用refresh_token重新获取session key
    /// </summary>
    /// <param name="refreshToken">refresh_token</param>
    /// <param name="shop">shop对象</param>
    /// <param name="expiresAt">返回获取的session key 的失效时间</param>
    /// <param name="userName">返回用户名</param>
    /// <param name="localUserName">返回本地登录用户名</param>
    /// <param name="requestFailed">返回请求是否出错</param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string RefreshSessionKey(string refreshToken, Sys_shop shop, out DateTime expiresAt, out string userName, out string localUserName, out bool requestFailed)
    {
        lock (syncRoot)
        {
            string authCode = string.Empty;
            expiresAt = DateTime.Now;
            userName = string.Empty;
            localUserName = string.Empty;
            requestFailed = false;
            SecurityProtocolType securityProtocol = ServicePointManager.SecurityProtocol;
            try
            {
                string getRsssionKeyUrl = StringTable.GetString(64492) + ShopCredentials.GetShopAppKey(shop);
                
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic[StringTable.GetString(1636)] = StringTable.GetString(2144);
                dic[StringTable.GetString(64626)] = ShopCredentials.GetShopAppKey(shop);
                dic[StringTable.GetString(64648)] = ShopCredentials.GetShopAppSecret(shop);
                dic[StringTable.GetString(2144)] = refreshToken;

                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;

                String rs = new Alibaba.Api.Util.WebUtils().DoPost(getRsssionKeyUrl, dic);
                if (string.IsNullOrEmpty(rs) || rs.IndexOf(StringTable.GetString(14400)) >= 0)
                {
                    return string.Empty;
                }

                JObject jo = (JObject)JsonConvert.DeserializeObject(rs);
                JValue access_keyV = (JValue)jo[StringTable.GetString(3898)];
                userName = DataConvert.ToString(access_keyV.Value);

                JValue sessionkey = (JValue)jo[StringTable.GetString(2078)];
                authCode = DataConvert.ToString(sessionkey.Value);

                JValue scopeV = (JValue)jo[StringTable.GetString(3918)];
                localUserName = DataConvert.ToString(scopeV.Value);

                JValue expireV = (JValue)jo[StringTable.GetString(3950)];
                expiresAt = DateTime.Now.AddSeconds(DataConvert.ToDouble(expireV.Value));
            }
            catch (Exception exc)
            {
                Log.WriteLog(StringTable.GetString(64678), exc);
                authCode = string.Empty;
                requestFailed = true;
            }
            finally
            {
                ServicePointManager.SecurityProtocol = securityProtocol;
            }
            return authCode;
        }
    }

    /// <summary>
    /// 获取session key 如果失效，会重新认证获取
    /// </summary>
    /// <param name="shop">店铺对象</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetAuthCode(Sys_shop shop)
    {
        if (shop.Sysid != 7)
        {
            throw new Exception(StringTable.GetString(64724));
        }
        int shopid = shop.Id;

        bool isOutOfTime = IsAuthExpired(shop);
        //判断是否有需要刷新的
        if (!isOutOfTime && authCodes != null)
        {
            if (authCodes.ContainsKey(shopid))
            {
                return authCodes[shopid];
            }
        }

        string getAuthCode = shop.Authcode;

        if (!string.IsNullOrEmpty(getAuthCode))
        {
            //添加lock 获取真实的授权码
            lock (syncRoot)
            {
                int rs = 0;
                //先直接用authcode 当session传递 直到搜索成功
                getAuthCode = RijndaelCrypt.DecryptTo(getAuthCode);
                bool isOk = VerifyAuthCode(getAuthCode, out rs, shop);
                if (isOk)
                {
                    authCodes[shopid] = getAuthCode;
                    //更新在线用户
                    ShopDataSync.GetInstance().SyncShop(shop);
                    return getAuthCode;
                }
            }
        }

        //到这 说明格式及值已错误 要重新获取
        EnsureTimerStarted();
        return RequestNewAuthCode(shop);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static object WaitForRefresh(params object[] parms)
    {
        if (parms != null && parms.Length > 0)
        {
            WaitForTask(DataConvert.ToInt(parms[0]));
        }
        else
        {
            if (currentTask != null && currentTask.GetShop().Id > 0)
            {
                WaitForTask(currentTask.GetShop().Id);
            }
            else
            {
                WaitForTask(0);
            }
        }
        return null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void WaitForTask(int shopId)
    {
        if (shopId <= 0)
        {
            return;
        }

        while (currentTask != null && currentTask.IsPending())
        {
            System.Threading.Thread.Sleep(1000);
        }
        //通过id 来判断当前任务是否为本分组的对象
        if (currentTask != null && currentTask.GetShop() != null && shopId == currentTask.GetShop().Id)
        {
            if (currentTask != null && !string.IsNullOrEmpty(currentTask.Error))
            {
                string msg = currentTask.Error;
                currentTask = null;
                throw new Exception(StringTable.GetString(64768) + msg);
            }
            currentTask = null;
        }
        else
        {
            currentTask = null;
        }
    }

    /// <summary>
    /// SessionKey 获取
    /// </summary>
    /// <param name="shop">Sys_shop 对象</param>
    /// <returns>Session key</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static string RequestNewAuthCode(Sys_shop shop)
    {
        int sidOld = 0;
        if (currentTask == null)
        {
            RefreshTask t = new RefreshTask();
            t.SetShop(shop);
            t.SetRefreshing(!true);
            t.Error = string.Empty;
            t.SetPending(!false);
            currentTask = t;

            if (authCodes != null && authCodes.ContainsKey(shop.Id))
            {
                authCodes.Remove(shop.Id);
            }
        }
        else if (currentTask.GetShop() != null)
        {
            sidOld = currentTask.GetShop().Id;
        }

        //发出通用进度请求
        if (!ToolServer.InvokeLabel.InvokeRequired)
        {
            ExcuteUseProgessBar.Excute(StringTable.GetString(64794), WaitForRefresh, new object[] { shop.Id });
        }
        else
        {
            WaitForTask(shop.Id);
        }

        //上面请求完毕之后，如果之前等待的是其他店铺，则重新递归一下
        if (sidOld > 0 && shop.Id != sidOld)
        {
            return RequestNewAuthCode(shop);
        }
        else
        {
            ////如果里面同一组别已经获取了则直接返回
            if (authCodes.ContainsKey(shop.Id))
            {
                return authCodes[shop.Id];
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// 定时器事件
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void OnTimerTick(object sender, EventArgs args)
    {
        //如果获取需要等待刷新的对象及相应的值是否存在为空则直接返回
        if (currentTask != null && currentTask.GetShop() != null && !currentTask.IsRefreshing())
        {
            currentTask.SetRefreshing(!false);
            Sys_shop s = currentTask.GetShop();
            try
            {
                RefreshShopAuth(s);
            }
            catch (Exception exc)
            {
                Log.WriteLog(StringTable.GetString(64814), exc);
                currentTask.SetPending(false);
                currentTask.Error = exc.Message;
            }
        }
    }

    /// <summary>
    /// 发请求测试session是否可用
    /// </summary>
    /// <param name="authCode"></param>
    /// <param name="errorCode"></param>
    /// <param name="shop"></param>
    /// <returns></returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool VerifyAuthCode(string authCode, out int errorCode, Sys_shop shop)
    {
        errorCode = 0;
        bool isValid = false;
        // 请求api 列表 
        try
        {
            Alibaba.Api.Request.OfferGetPublishOfferListRequest req = new Alibaba.Api.Request.OfferGetPublishOfferListRequest();

            Alibaba.Api.DefaultAlibabaClient dftOneTest = new Alibaba.Api.DefaultAlibabaClient(ShopCredentials.GetAlibabaGatewayUrl(), ShopCredentials.GetShopAppKey(shop), ShopCredentials.GetShopAppSecret(shop), StringTable.GetString(10810));
            Alibaba.Api.Response.OfferGetPublishOfferListResponse rsp = dftOneTest.Execute(req, authCode);
            if (rsp.IsError)
            {
                if (rsp.Status != null)
                {
                    errorCode = DataConvert.ToInt(rsp.Status.Code);
                }
                else
                {
                    errorCode = 101;
                }
                Log.WriteLog(StringTable.GetString(64842) + rsp.Body);
            }
            else
            {
                if (rsp.Responses == null || rsp.Responses.Count <= 0)
                {
                    errorCode = DataConvert.ToInt(rsp.Status.Code);
                    Log.WriteLog(StringTable.GetString(64842) + rsp.Body);
                }
                else
                {
                    isValid = false;
                    for (int i = 0; i < rsp.Responses.Count; i++)
                    {
                        if (rsp.Responses[i].Status == null || rsp.Responses[i].Status.Code != StringTable.GetString(14854) || rsp.Responses[i].Result == null || rsp.Responses[i].Result.Result == null)
                        {
                            Log.WriteLog(StringTable.GetString(64842) + rsp.Body);
                        }
                        else
                        {
                            isValid = true;
                        }
                    }
                }
            }
        }
        catch (Exception exc)
        {
            Log.WriteLog(exc);
        }
        return isValid;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void RefreshShopAuth(Sys_shop e)
    {
        //更新成1688 cookie 失效info
        ShopPresenters.IShopPresenter presenter = ObjectGetter.GetPresenterByName<ShopPresenters.IShopPresenter>(Renrafen.ToolBox.IService.ShopPresenterTypeEnum.ShopPresenter_Alibaba.ToString());
        //先清除一下
        e.Authcode = string.Empty;
        bool displayMessageFlag = presenter.EditShop(e);
        if (displayMessageFlag)
        {
            //然后重新登陆一下1688
            int shopId = e.Id;
            e = ToolServer.ShopData.GetShopById(shopId);
            if (e == null)
            {
                SetTaskResult(shopId, StringTable.GetString(30280));
                return;
            }
            string sessionStr = e.Authcode;
            //解码
            //重新获取会话cookie
            if (!string.IsNullOrEmpty(sessionStr))
            {
                lock (syncRoot)
                {
                    sessionStr = RijndaelCrypt.DecryptTo(sessionStr);
                    int err = 0;
                    bool islogining = VerifyAuthCode(sessionStr, out err, e);
                    if (islogining)
                    {
                        authCodes[e.Id] = sessionStr;
                        //更新在线用户
                        ShopDataSync.GetInstance().SyncShop(e);
                    }
                }
            }
            SetTaskResult(e.Id, string.Empty);
        }
        else
        {
            SetTaskResult(e.Id, StringTable.GetString(64870));
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void SetTaskResult(int shopId, string error)
    {
        ////检查对应的shopid 当前正在去获取会话cookie
        if (currentTask != null && currentTask.GetShop() != null && shopId == currentTask.GetShop().Id)
        {
            currentTask.Error = error;
            currentTask.SetPending(false);
        }
    }
}
