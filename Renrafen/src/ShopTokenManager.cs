using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PddClients;
using ShopPresenter;
using ShopStoreData;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using StringResources;

/// <summary>
/// 拼多多帮助类
/// </summary>
internal static class ShopTokenManager
{

    private static IShopStoreDao sys_ShopDao = null;


    private static readonly object syncRoot = new object();
    private static readonly object syncObj = new object();
    private static bool refreshToken = false;
    private static int refreshTokenCount = 0;

    /// <summary>
    /// 根据店铺ID获取拼多多AppInfo对象
    /// </summary>
    /// <param name="shopId"></param>
    /// <returns></returns>
    public static PddShopClient GetPddAppInfo(int shopId)
    {
        PddShopClient info = null;
        if (shopId > 0)
        {
            Sys_shop sysshop = null;
            lock (syncRoot)
            {
                sysshop = GetSysShop(shopId);
            }
            if (sysshop != null && sysshop.Sysid == (int)TBSysEntity.SysEnum.PDD)
            {
                string token = GetPddToken(sysshop);
                if (sysshop.Remark == StringTable.s3p17td4mM(27398))
                {
                    info = new PddShopClient(PddAppInfo.Oj1E4Def58, StringTable.s3p17td4mM(28878), PddAppInfo.nIREnZHSXJ(), token);
                }
                else
                {
                    info = new PddShopClient(PddAppInfo.Oj1E4Def58, StringTable.s3p17td4mM(28810), PddAppInfo.T7VyJlojiD(), token);
                }
            }
        }
        return info;
    }

    /// <summary>
    /// 根据Token获取PddAppInfo对象
    /// </summary>
    /// <param name="token"></param>
    /// <returns></returns>
    public static PddShopClient CreateAppInfo(string token)
    {
        PddShopClient info = null;
        info = new PddShopClient(PddAppInfo.Oj1E4Def58, StringTable.s3p17td4mM(28810), PddAppInfo.T7VyJlojiD(), token);
        return info;
    }
    public static PddShopClient GetMqAppInfo(int shopId)
    {
        PddShopClient info = null;
        if (shopId > 0)
        {
            Sys_shop sysshop = null;
            lock (syncRoot)
            {
                sysshop = GetSysShop(shopId);
            }
            if (sysshop != null && sysshop.Sysid == (int)TBSysEntity.SysEnum.PDD)
            {
                string token = GetPddToken(sysshop);
                if (sysshop.Remark == StringTable.s3p17td4mM(27398))
                {
                    info = new PddShopClient(PddAppInfo.MqDEE6u4JV, StringTable.s3p17td4mM(28878), PddAppInfo.nIREnZHSXJ(), token);
                }
                else
                {
                    info = new PddShopClient(PddAppInfo.MqDEE6u4JV, StringTable.s3p17td4mM(28810), PddAppInfo.T7VyJlojiD(), token);
                }
            }
        }
        return info;
    }
    public static PddShopClient CreateAppInfoFromKey(string accessToken)
    {
        PddShopClient info = null;
        info = new PddShopClient(PddAppInfo.Oj1E4Def58, StringTable.s3p17td4mM(28878), PddAppInfo.nIREnZHSXJ(), accessToken);
        return info;
    }
    public static PddShopClient GetAppInfoWithKey(int shopId, bool forceRefresh)
    {
        PddShopClient info = null;
        if (shopId > 0)
        {
            Sys_shop sysshop = GetSysShop(shopId);
            if (sysshop != null && sysshop.Sysid == (int)TBSysEntity.SysEnum.PDD)
            {
                string token = GetPddToken(sysshop, forceRefresh);
                info = new PddShopClient(PddAppInfo.Oj1E4Def58, StringTable.s3p17td4mM(28810), PddAppInfo.T7VyJlojiD(), token);
            }
        }
        return info;
    }

    /// <summary>
    /// 根据shopId获取PddAppInfo对象
    /// </summary>
    /// <param name="shopId"></param>
    /// <returns></returns>
    public static PddShopClient ImportShopAuth(int shopId)
    {
        lock (syncRoot)
        {
            Sys_shop sysshop = GetSysShop(shopId);
            if (sysshop != null && sysshop.Sysid == (int)TBSysEntity.SysEnum.PDD && sysshop.Remark != StringTable.s3p17td4mM(27398))
            {
                string url = PddAppInfo.TokenEscrowUrl + StringTable.s3p17td4mM(28594) + PddAppInfo.GetSszgpassword() + StringTable.s3p17td4mM(83576) + sysshop.Username;
                string result = GetUrlString(url);
                if (result.StartsWith(StringTable.s3p17td4mM(28254)))
                {
                    string jsonStr = result.Trim().Replace(StringTable.s3p17td4mM(28254), "");
                    JObject jo = (JObject)JsonConvert.DeserializeObject(jsonStr);
                    if (jo != null && jo[StringTable.s3p17td4mM(28276)] != null && jo[StringTable.s3p17td4mM(28304)] != null && jo[StringTable.s3p17td4mM(28328)] != null)
                    {
                        if (sysshop.Appkey == RijndaelCrypt.DecryptTo(DataConvert.ToString(jo[StringTable.s3p17td4mM(28276)])))
                        {
                            return GetAppInfoWithKey(shopId, true);
                        }
                        else
                        {
                            sysshop.Appkey = RijndaelCrypt.DecryptTo(DataConvert.ToString(jo[StringTable.s3p17td4mM(28276)]));
                            sysshop.Appsecret = DataConvert.ToString(jo[StringTable.s3p17td4mM(28328)]);
                            sysshop.R2_expires_in = DataConvert.ToDateTime((DataConvert.ToString(jo[StringTable.s3p17td4mM(28304)])));
                            sys_ShopDao.InsertOrUpdateShop(sysshop);
                            return GetPddAppInfo(shopId);
                        }
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 根据店铺ID获取店铺信息
    /// </summary>
    /// <param name="shopId"></param>
    /// <returns></returns>
    private static Sys_shop GetSysShop(int shopId)
    {
        if (sys_ShopDao == null)
        {
            sys_ShopDao = ObjectGetter.GetDao<IShopStoreDao>();
        }
        Sys_shop sysshop = sys_ShopDao.GetShopById(shopId);

        if (sysshop == null)
        {
            if (CheckShopTimeAndUpdate(sysshop))
            {
                return sysshop;
            }
        }
        return sysshop;
    }
    private static bool CheckShopTimeAndUpdate(Sys_shop sysshop)
    {
        IShopPresenter res = ObjectGetter.GetPresenter<IShopPresenter>();
        return ((ShopPresenters.IShopPresenter)res).EditShop(sysshop);
    }
    private static string GetPddToken(Sys_shop sysshop)
    {
        return GetPddToken(sysshop, false);
    }
    private static string GetPddToken(Sys_shop sysshop, bool forceRefresh)
    {
        string result = null;
        if (sysshop == null)
        {
            IShopPresenter shopPresenter = ObjectGetter.GetPresenter<IShopPresenter>();
            bool bres = ((ShopPresenters.IShopPresenter)shopPresenter).EditShop(sysshop);
            if (bres)
            {
                return sysshop.Appkey;
            }
        }
        else
        {
            if (string.IsNullOrEmpty(sysshop.Appkey) || sysshop.R2_expires_in == DateTime.MinValue || sysshop.R2_expires_in <= DateTime.Now.AddHours(1) || forceRefresh)
            {
                lock (syncObj)
                {
                    refreshTokenCount++;
                }
                lock (syncRoot)
                {
                    if (!refreshToken)
                    {
                        var request = new TELBEVEL.Request.pddPopAuthTokenRefreshRequest();
                        request.refresh_token = RijndaelCrypt.DecryptTo(sysshop.Appsecret);
                        TELBEVEL.PDDClient client = CreateAppInfo("");
                        TELBEVEL.Response.pddPopAuthTokenRefreshResponse rsp = client.Execute(request);
                        bool isSuccess = Updatepddshop(rsp, ref sysshop);
                        if (isSuccess)
                        {
                            sys_ShopDao.InsertOrUpdateShop(sysshop);
                            refreshToken = true;
                        }
                        else
                        {
                            IShopPresenter shopPresenter = ObjectGetter.GetPresenter<IShopPresenter>();
                            bool bres = ((ShopPresenters.IShopPresenter)shopPresenter).EditShop(sysshop);
                        }
                    }
                    else
                    {
                        sysshop = sys_ShopDao.GetShopById(sysshop.Id);
                    }
                }
                lock (syncObj)
                {
                    refreshTokenCount--;
                }
            }
            if (refreshTokenCount == 0)
            {
                refreshToken = false;
            }
            if (!string.IsNullOrEmpty(sysshop.Appkey))
            {
                return sysshop.Appkey;
            }
        }
        return result;
    }
    private static bool Updatepddshop(TELBEVEL.Response.pddPopAuthTokenRefreshResponse rsp, ref Sys_shop sysshop)
    {
        bool success = sysshop.Remark == StringTable.s3p17td4mM(27398);
        if (sysshop.Remark != StringTable.s3p17td4mM(27398))
        {
            if (rsp != null)
            {
                if (rsp.Response != null)
                {
                    sysshop.Appkey = rsp.Response.access_token;
                    sysshop.R2_expires_in = DateTime.Now.AddSeconds(DataConvert.ToDouble(DataConvert.ToInt(rsp.Response.refresh_token_expires_in)));
                    sysshop.Appsecret = RijndaelCrypt.EncryptTo(rsp.Response.refresh_token);
                    success = true;
                    string url = PddAppInfo.TokenEscrowUrl + StringTable.s3p17td4mM(28594) + PddAppInfo.GetSszgpassword() +
                         "&username=" + sysshop.Username +
                         "&R2_expires_in=" + sysshop.R2_expires_in +
                         "&Appsecret=" + sysshop.Appsecret +
                         "&Appkey=" + RijndaelCrypt.EncryptTo(sysshop.Appkey) +
                         "&userid=" + sysshop.UserId;
                    string result = GetUrlString(url);
                    if (result != StringTable.s3p17td4mM(5694))
                    {
                        Log.WriteLog("修改小报童拼多多Token信息失败");
                    }
                }
            }
        }
        return success;
    }
    private static string GetUrlString(string url)
    {
        try
        {
            var request = GetWebRequest(url, "POST");
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = 0;
            request.Timeout = 15 * 1000;
            var response = (System.Net.HttpWebResponse)request.GetResponse();

            var charset = response.CharacterSet;
            if (string.IsNullOrEmpty(charset))
            {
                charset = "utf-8";
            }
            Encoding encoding = Encoding.GetEncoding(charset);
            return GetResponseResult(response, encoding);
        }
        catch (Exception ex)
        {
            Log.WriteLog(ex);
            return "";
        }
    }

    private static System.Net.HttpWebRequest GetWebRequest(string url, string method)
    {
        var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
        request.Method = method;
        request.KeepAlive = true;
        request.UserAgent = "Mozilla/6.0 (MSIE 6.0; Windows NT 5.1; SV1; Alexa Toolbar; .NET CLR 1.1.4322)";
        request.Timeout = 3000 * 1000;
        return request;
    }

    private static string GetResponseResult(System.Net.HttpWebResponse response, Encoding encoding)
    {
        Stream stream = null;
        StreamReader sr = null;
        try
        {
            stream = response.GetResponseStream();
            sr = new StreamReader(stream, encoding);
            return sr.ReadToEnd();
        }
        finally
        {
            if (sr != null)
            {
                sr.Close();
                sr.Dispose();
            }
            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
            }
            if (response != null)
                response.Close();
        }
    }
}
