using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PDDZhuli.Common;
using TELBEVEL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net;
using System.IO;
using System.Text;
using Renrafen.CommonUtil;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Business.Service.Cache;
using Renrafen.ToolBox.Tool;
using ShopPresenter;

namespace ShopBinding
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    /// <summary>
    /// 授权操作
    /// </summary>
    internal partial class ShopEditForm2 : DevExpress.XtraEditors.XtraForm, ShopEditTurnViews.IShopEditTurnView, Renrafen.ToolBox.Common.IViewBase
    {
        private bool IsEdit = false;
        private string codeToken = "";
        private string primaryKey = "";
        private IShopPresenter _presenter;

        public ShopEditForm2()
        {
            InitializeComponent();

            this.ShopViewEntity = null;
            this.IsEdit = false;
            this.codeToken = "";
            this.primaryKey = "";

            this.Icon = ToolServer.ToolBoxIcon;



        }

        public bool Turn { get; set; }

        /// <summary>
        /// 保存数据成功
        /// </summary>
        public void OnSaveSuc()
        {
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// 保存数据失败
        /// </summary>
        public void OnSaveFail(ShopViewEntity e)
        {
            if (e == null)
            {
                return;
            }

            object action = null;
            string error = e.GetError(ref action);
            XtraMessageBox.Show(error);
            e.ClearError();
            this.txtCaptcha.Text = "";
            LoadMobileCode();
            ///验证码错误时需要重新验证
            e.MobileCode = "";
        }

        /// <summary>
        /// 显示指派增加数据视图
        /// </summary>
        /// <returns></returns>
        public bool ShowViewForAddShop()
        {
            this.Turn = false;
            IsEdit = false;
            this.txtUserName.Enabled = true;
            this.primaryKey = "";
            this.txtUserName.Text = "";
            this.txtShopName.Text = "";
            this.txtAccessToken.Text = "";
            ShopViewEntity = null;

            LoadMobileCode();
            this.ShowDialog();

            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 显示指派查看数据视图
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool ShowViewForEditShop(ShopViewEntity e)
        {
            this.Turn = false;
            IsEdit = true;
            this.txtUserName.Enabled = true;
            this.primaryKey = "";
            this.txtUserName.Text = e.Acount;
            this.txtAuthCode.Text = e.AuthCode;
            this.txtShopName.Text = e.ShopName;
            if (e.AppKey.IndexOf("code=") >= 0)
            {
                this.txtAccessToken.Text = "";
            }
            else
                this.txtAccessToken.Text = e.AppKey;

            LoadMobileCode();
            ShopViewEntity = e;

            this.ShowDialog();

            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 视图逻辑控制器
        /// </summary>
        public IShopPresenter Presenter
        {
            get
            {
                return _presenter;
            }
            set
            {
                _presenter = value;
            }
        }

        private void RelativeControlToProperty(ShopViewEntity e)
        {
            if (e == null)
            {
                return;
            }

            e.RelativePropertyToControl("Acount", this.txtUserName);
            e.RelativePropertyToControl("ShopName", this.txtShopName);
            e.RelativePropertyToControl("AppAccessToken", this.txtAccessToken);
        }

        private ShopViewEntity _shopViewEntity = null;
        private ShopViewEntity ShopViewEntity
        {
            get
            {
                if (_shopViewEntity == null)
                {
                    _shopViewEntity = new ShopViewEntity();
                    this.RelativeControlToProperty(_shopViewEntity);
  

                }
                return _shopViewEntity;
            }
            set
            {
                _shopViewEntity = value;
                this.RelativeControlToProperty(_shopViewEntity);
            }
        }



        private void llblCptchaHelp_LinkClicked(object sender, EventArgs e)
        {
            string url = "https://qiye.gionee.com/vss-ump/visl-faq!list.action";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        //生成URL
        public string BuildAuthorizationUrl()
        {
            string clientId = "YOUR_CLIENT_ID";
            string realUrl = "https://oauth.platform.example/oauth/authorize?client_id=" + clientId 
                + "&redirect_uri=http%3A%2F%2Fwww.shoptool.example&response_type=code&view=web&state=1314&is_mall=0";
            return realUrl;
        }

        private void label11_Click(object sender, EventArgs e)
        {
            string url = BuildAuthorizationUrl();
            if (string.IsNullOrEmpty(txtUserName.Text))
            {
                XtraMessageBox.Show("请先输入正确的拼多多账号，再进行授权");
                return;
            }
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// 粘贴剪切板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llblCptchaCopyTo_Click(object sender, EventArgs e)
        {
            this.txtAccessToken.Text = "";

            string strValue = null;
            try
            {
                strValue = Clipboard.GetText();
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(strValue))
            {
                this.txtAccessToken.Text = strValue;
                
            }
            else
            {
                MessageBox.Show("剪切板为空，或焦点不在对话框内");
            }


        }
        /// <summary>
        /// 继续授权
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void continueAuthorization_Click(object sender, EventArgs e)
        {
            string accessTokenStr = string.Empty;
            string ownerName = string.Empty;
            bool purgeUserInfo = false;
            DateTime R2_expires_in = DateTime.MinValue; //R2时间
            string AppSecret = string.Empty;
            DateTime W2_expires_in = DateTime.MinValue; //W2时间
            string strUserId = string.Empty;


            if (this.txtUserName.Text.Trim().Length <= 0)
            {
                XtraMessageBox.Show("拼多多账号 不能为空，请检查！");
                return;
            }
            bool isDoLogin = true;

            if (this.txtAccessToken.Text.Trim().StartsWith(ShopInfo.LoginCodeStartFalg))
            {
                isDoLogin = false;
                string jsonValue = this.txtAccessToken.Text.Trim().Replace(ShopInfo.LoginCodeStartFalg, "");
                JObject jsonObj = (JObject)JsonConvert.DeserializeObject(jsonValue);
                if (jsonObj != null)
                {
                    if (jsonObj[ShopInfo.AppKey] != null && jsonObj[ShopInfo.R2_expires_in] != null && jsonObj[ShopInfo.AppSecret] != null)
                    {
                        this.ShopViewEntity.ShopName = this.txtShopName.Text.Trim();
                        this.ShopViewEntity.Acount = this.txtUserName.Text.Trim();
                        this.ShopViewEntity.SysId = 20;
                        //appkey
                        this.ShopViewEntity.AppKey = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(DataConvert.ToString(jsonObj[ShopInfo.AppKey]));
                        //过期时间
                        this.ShopViewEntity.AppSecret = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(DataConvert.ToString(jsonObj[ShopInfo.AppSecret]));
                        this.ShopViewEntity.R2_expires_in = DataConvert.ToDateTime(DataConvert.ToString(jsonObj[ShopInfo.R2_expires_in]));
                        //判断bus_authorizer_shop 的备注
                        if (!string.IsNullOrEmpty(this.ShopViewEntity.Remark))
                        {
                            if (jsonObj[ShopInfo.UserId] != null)
                            {
                                strUserId = DataConvert.ToString(jsonObj[ShopInfo.AppKey]);
                                this.ShopViewEntity.UserId = DataConvert.ToLong(strUserId);
                                if (this.ShopViewEntity.UserId == 0)
                                {
                                    Log.WriteLog("解码里的appKey不是数字格式；" + jsonValue);
                                }
                            }
                        }
                    }
                    else
                    {
                        isDoLogin = true;
                    }
                }
                else
                {
                    isDoLogin = true;
                }
            }

            if (isDoLogin)
            {
                if (this.txtAccessToken.Text.Trim().StartsWith(ShopInfo.SzgLoginStartFlag))
                {
                    this.txtAccessToken.Text = this.txtAccessToken.Text.Trim().Substring(ShopInfo.SzgLoginStartFlag.Length);
                    this.txtAccessToken.Text = Base16.FromBase16(this.txtAccessToken.Text.Trim());
                    this.ShopViewEntity.ShopName = this.txtShopName.Text.Trim();
                    this.ShopViewEntity.Acount = this.txtUserName.Text.Trim();
                    this.ShopViewEntity.SysId = 26;
                    this.ShopViewEntity.AppKey = accessTokenStr;
                    ///过期时间
                    this.ShopViewEntity.AppSecret = AppSecret;
                    this.ShopViewEntity.R2_expires_in = R2_expires_in;
                }

                bool isAppKey = this.txtAccessToken.Text.Trim().IndexOf("code=", StringComparison.OrdinalIgnoreCase) >= 0;
                bool isSuc = false;
                ///通过code授权
                isSuc = GetAccessTokenInfomation(out accessTokenStr, out ownerName, out purgeUserInfo, out R2_expires_in, out AppSecret, out W2_expires_in, out strUserId);

                if (isSuc == false)
                {
                    return;
                }
                this.ShopViewEntity.ShopName = this.txtShopName.Text.Trim();
                this.ShopViewEntity.Acount = this.txtUserName.Text.Trim();
                this.ShopViewEntity.AppKey = accessTokenStr;
                this.ShopViewEntity.SysId = 26;
                this.ShopViewEntity.IsMall = false;//拼多多授权都不是分销商后台授权；
                this.ShopViewEntity.UserId = DataConvert.ToLong(strUserId);
                ///在更新配置里是token， 要更新到配置
                if (isAppKey && this.ShopViewEntity.Acount != ownerName)
                {
                    if (XtraMessageBox.Show("当前登录的账号：" + ownerName
                        + "\r\n授权账号：" + this.ShopViewEntity.Acount
                        + "\r\n授权账号与当前登录账号不一致，" + Environment.NewLine
                        + "如果继续授权则自动变更登录账号为：" + ownerName
                       , "提醒", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.txtUserName.Text = ownerName;
                        this.ShopViewEntity.Acount = ownerName;
                    }
                    else
                    {
                        return;
                    }
                }
                if (isAppKey)
                {
                    ///过期时间
                    this.ShopViewEntity.AppSecret = AppSecret;
                    this.ShopViewEntity.R2_expires_in = R2_expires_in;
                    this.ShopViewEntity.W2_expires_in = W2_expires_in;
                    this.ShopViewEntity.UserId = DataConvert.ToLong(strUserId);
                    this.ShopViewEntity.HasExpiryInfo = true;

                    //更新最新的token
                    Sys_user user = ToolServer.ShopData.GetLastLoginUser();
                    string configValue = string.Format("{0}&wugkey={1}&username={2}&accessToken={3}&AppSecret={4}&appKey={5}&userId={6}",
                        PddAppInfo.m_SzgAssignedReportWebGuid, PddAppInfo.GetSszgpassword(), this.ShopViewEntity.Acount,
                        this.ShopViewEntity.R2_expires_in, Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(this.ShopViewEntity.AppSecret),
                        Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(this.ShopViewEntity.AppKey), strUserId);
                    string httpResult = this.doPostEncodeURLHtml(configValue);
                    //判断请求是否成功
                    if (httpResult != "ok")
                    {
                        Renrafen.CommonUtil.Log.WriteLog("调用授权发送内容为：：" + this.ShopViewEntity.Acount);
                    }
                }
                else
                {
                    this.ShopViewEntity.HasExpiryInfo = false;
                }
            }

            ShopViewEntity entity = this.ShopViewEntity;
            string authCode = this.txtAuthCode.Text.Trim();
            this.ShopViewEntity.AuthCode = authCode;
            entity.codeToken = this.codeToken;
            entity.code = txtCaptcha.Text;
            ((ShopPresenters.IShopPresenter)Presenter).OnSave(entity);
        }

        /// <summary>
        /// 获取店铺列表，排除指定系统的店铺
        /// </summary>
        private IList<Renrafen.ToolBox.DbEntity.Sys_shop> GetShopList()
        {
            IList<Renrafen.ToolBox.DbEntity.Sys_shop> shopList = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShops();

            for (int i = shopList.Count - 1; i > -1; i--)
            {
                if (shopList[i].Authcode == "2460BC2AA2C954FFFDA8822D404FB1FF3D65188BD2B2181B9234A599F02B2A2E")
                {
                    shopList.Remove(shopList[i]);
                    continue;
                }
                if (shopList[i].Sysid == 100
                    || shopList[i].Sysid == 1
                    || shopList[i].Sysid == 18
                    || shopList[i].Sysid == 26)
                {
                    shopList.Remove(shopList[i]);
                }
            }
            return shopList;
        }

        public int GetSysQuota(string partnerid)
        {
            string userInfo = "";
            int nConfigDy = 1;
            while (true)
            {
                if (string.IsNullOrEmpty(ToolServer.ConfigData.GetSysConfig("renrafen", "pddconfigdy", string.Format("pddconfigdy{0}", nConfigDy), "")))
                {
                    break;
                }
                userInfo = userInfo + ToolServer.ConfigData.GetSysConfig("renrafen", "pddconfigdy", string.Format("pddconfigdy{0}", nConfigDy), "") + ",";
                nConfigDy++;
            }
            int refreshConfig = 10;
            string[] userInfos = userInfo.Split(',');
            string[] infos;
            foreach (string info in userInfos)
            {
                if (!string.IsNullOrEmpty(info))
                {
                    infos = info.Split(':');
                    if (infos.Length == 2 && infos[0].Trim() == partnerid.Trim())
                    {
                        refreshConfig = refreshConfig + (DataConvert.ToInt(infos[1]) - 10);
                    }
                }
            }
            return refreshConfig;
        }

        /// <summary>
        /// 获取code信息,AccessToken
        /// </summary>
        /// <param name="accessTokenStr"></param>
        /// <param name="ownerName"></param>
        /// <returns></returns>
        private bool GetAccessTokenInfomation(out string accessTokenStr, out string ownerName, out bool purgeUserInfo, out DateTime R2_expires_in, out string AppSecret, out DateTime W2_expires_in, out string strUserId)
        {
            bool isContinue = true;
            strUserId = string.Empty;
            accessTokenStr = string.Empty;
            ownerName = string.Empty;
            purgeUserInfo = false;
            R2_expires_in = DateTime.MinValue; //R2时间
            AppSecret = string.Empty;
            W2_expires_in = DateTime.MinValue; //W2时间
            string resultAccessToken = this.txtAccessToken.Text.Trim();
            if (string.IsNullOrEmpty(resultAccessToken))
            {
                XtraMessageBox.Show("AccessToken 不能为空，请检查！");
                return false;
            }

            string shopName = string.Empty;
            //有点睛的AccessToken直接返回。
            if (resultAccessToken.IndexOf("code=", StringComparison.OrdinalIgnoreCase) < 0)
            {
                accessTokenStr = resultAccessToken;
                return isContinue;
            }
            int index = resultAccessToken.IndexOf("code=", StringComparison.OrdinalIgnoreCase);
            shopName = resultAccessToken.Substring(index + 5);
            int newIndex = shopName.IndexOf("&");
            if (newIndex > 0)
            {
                shopName = shopName.Substring(0, newIndex);
            }

            string errorMsg = string.Empty;
            GetLOACCESStInformation(shopName, out ownerName, out accessTokenStr, out purgeUserInfo, out errorMsg, out R2_expires_in, out AppSecret, out W2_expires_in, out strUserId);

            if (string.IsNullOrEmpty(accessTokenStr))
            {
                if (purgeUserInfo)
                {
                    this.txtAccessToken.Text = string.Empty;
                    XtraMessageBox.Show("授权信息有变，请重新授权解决此问题。");
                    return false;
                }
                else
                {
                    this.txtAccessToken.Text = string.Empty;
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        if (!string.IsNullOrEmpty(errorMsg) && errorMsg.IndexOf(ShopInfo.DefaultConfigTimeErrMsg) >= 0)
                        {
                            XtraMessageBox.Show(errorMsg + "\r\n请重新进行授权！");
                            string url = AppConfig.GetConfig(ShopInfo.ConfigFileName, ShopInfo.SzgControlPanelTempSection, ShopInfo.SzgControlPanelUrlTemp);
                            UrlUtil.OpenUrlUseDefaultBrowser(url);
                            return false;
                        }
                    }
                    XtraMessageBox.Show("获取最新授权信息失败，请点击下方的授权，重新授权！" + Environment.NewLine + "如果超过10天，请发邮件重置账户。");
                    string strUrl = BuildAuthorizationUrl();
                    UrlUtil.OpenUrlUseDefaultBrowser(strUrl);
                    return false;
                }
            }
            else
            {
                return isContinue;
            }
        }

        /// <summary>
        /// 通过授权码获取AccessToken信息
        /// </summary>
        private void GetLOACCESStInformation(string code, out string ownerName, out string accessTokenStr, out bool purgeUserInfo, out string errorMsg, out DateTime R2_expires_in, out string AppSecret, out DateTime W2_expires_in, out string strUserId)
        {
            strUserId = string.Empty;
            ownerName = string.Empty;
            accessTokenStr = string.Empty;
            purgeUserInfo = false;
            errorMsg = string.Empty;
            W2_expires_in = DateTime.MinValue;
            R2_expires_in = DateTime.MinValue;
            AppSecret = string.Empty;
            string clientId = "YOUR_CLIENT_ID";
            string clientSecret = PddAppInfo.GetClientSecret();
            string tokenUrl = "https://oauth.platform.example/oauth/token";
            string postData = "{\"client_id\":\"" + clientId + "\",\"code\":\"" + code
                + "\",\"grant_type\":\"authorization_code\",\"client_secret\":\"" + clientSecret + "\"}";
            int retryCount = 0;
            HttpWebRequest request = null;
            WebResponse response = null;
            StreamReader reader = null;
            bool retry;
            do
            {
                request = null;
                response = null;
                reader = null;
                try
                {
                    try
                    {
                        string result = string.Empty;
                        for (int i = 1; i <= 3; i++)
                        {
                            request = (HttpWebRequest)WebRequest.Create(tokenUrl);
                            request.Method = "POST";
                            request.ContentType = "application/json";
                            byte[] data = Encoding.UTF8.GetBytes(postData);
                            Stream requestStream = request.GetRequestStream();
                            requestStream.Write(data, 0, data.Length);
                            requestStream.Close();
                            requestStream.Dispose();
                            using (WebResponse webResponse = request.GetResponse())
                            {
                                response = webResponse;
                                reader = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding("utf-8"));
                                result = reader.ReadToEnd();
                            }
                            if (!string.IsNullOrEmpty(result) && result.IndexOf("error_response") < 0)
                            {
                                break;
                            }
                            System.Threading.Thread.Sleep(1000);
                        }
                        if (!string.IsNullOrEmpty(result))
                        {
                            JObject jsonObj = (JObject)JsonConvert.DeserializeObject(result);
                            if (result.IndexOf("invalid_grant") >= 0)
                            {
                                purgeUserInfo = true;
                                Log.WriteLog(result);
                                break;
                            }
                            JValue accessTokenValue = (JValue)jsonObj["access_token"];
                            if (accessTokenValue != null)
                            {
                                accessTokenStr = DataConvert.ToString(accessTokenValue.Value);
                            }
                            JValue ownerNameValue = (JValue)jsonObj["owner_name"];
                            if (ownerNameValue != null)
                            {
                                ownerName = DataConvert.ToString(ownerNameValue.Value);
                            }
                            JValue ownerIdValue = (JValue)jsonObj["owner_id"];
                            if (ownerIdValue != null)
                            {
                                strUserId = DataConvert.ToString(ownerIdValue.Value);
                            }
                            JValue refreshExpiresValue = (JValue)jsonObj["refresh_token_expires_at"];
                            if (refreshExpiresValue != null)
                            {
                                W2_expires_in = GetTimeStampToDateTimeDay(DataConvert.ToString(refreshExpiresValue.Value));
                            }
                            JValue expiresInValue = (JValue)jsonObj["expires_in"];
                            if (expiresInValue != null)
                            {
                                R2_expires_in = DateTime.Now.AddSeconds(DataConvert.ToInt(expiresInValue.Value));
                            }
                            JValue refreshTokenValue = (JValue)jsonObj["refresh_token"];
                            if (refreshTokenValue != null)
                            {
                                AppSecret = DataConvert.ToString(refreshTokenValue.Value);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(ex);
                    }
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                    if (response != null)
                    {
                        response.Close();
                    }
                }
                if (response == null)
                {
                    retryCount++;
                    retry = retryCount <= 3;
                }
                else
                {
                    retry = false;
                }
            } while (retry);
        }

        private void btnNO_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 登录名变化时同步店铺名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            string userName = this.txtUserName.Text.Trim();
            if (this.txtShopName.Text.Trim().Length <= 0
                || (userName.IndexOf(this.txtShopName.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0 && (this.txtShopName.Text.Trim().Length + 1 == userName.Length))
                || (this.txtShopName.Text.Trim().IndexOf(userName, StringComparison.OrdinalIgnoreCase) == 0 && (this.txtShopName.Text.Trim().Length == userName.Length + 1))
                )
            {
                this.txtShopName.Text = userName;
            }

        }

        private void eLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string href = "https://open.pinduoduo.com/application/document/browse?id=498";
            UrlUtil.OpenUrlUseDefaultBrowser(href);

        }

        private void label10_Click(object sender, EventArgs e)
        {
            string href = "https://www.csai.cn/course/1182/learn";
            UrlUtil.OpenUrlUseDefaultBrowser(href);
        }

        private void label12_Click(object sender, EventArgs e)
        {
            string href = "http://www.shoptool.example/tutorial_d/5_230.aspx";
            UrlUtil.OpenUrlUseDefaultBrowser(href);
        }


        /// <summary>
        /// 返回时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private DateTime GetTimeStampToDateTimeDay(string time)
        {
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            long lTime = long.Parse(time + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dateTimeStart.Add(toNow);
        }

        /// <summary>
        /// 以post的方式请求，url是加密的
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private string doPostEncodeURLHtml(string param)
        {
            try
            {
                HttpWebRequest wq = GreateCHttpWebRequest(param, WebRequestMethods.Http.Post);
                wq.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";

                wq.Timeout = 15000;

                HttpWebResponse wp = (HttpWebResponse)wq.GetResponse();
                string weblen = wp.CharacterSet;
                if (string.IsNullOrEmpty(weblen))
                    weblen = "UTF-8";

                Encoding bm = Encoding.GetEncoding(weblen);
                string html = GetResponseString(wp, bm);

                return html;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                return "";
            }

        }


        private HttpWebRequest GreateCHttpWebRequest(string URL, string ContentType)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL);
            req.Method = ContentType;
            req.KeepAlive = true;
            req.UserAgent = "DouPPBuy";
            req.Timeout = 3000000;
            return req;
        }

        private string GetResponseString(HttpWebResponse response, Encoding encoding)
        {
            Stream s = null;
            StreamReader sr = null;
            try
            {
                s = response.GetResponseStream();
                sr = new StreamReader(s, encoding);
                return sr.ReadToEnd();
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (s != null)
                {
                    s.Close();
                    s.Dispose();
                }
                if (response != null) response.Close();
            }
        }

        private void label16_Click(object sender, EventArgs e)
        {
            string txt = "http://www.shoptool.example/";
            Clipboard.SetDataObject(txt);
            XtraMessageBox.Show("已复制到剪贴板");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string txt = "http://www.shoptool.example/";
            Clipboard.SetDataObject(txt);
            XtraMessageBox.Show("已复制到剪贴板");
        }

        private void label16_Click_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Turn = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            return;      
        }

        /// <summary>
        /// 刷新验证码链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LoadMobileCode();
        }

        /// <summary>
        /// 刷新验证码
        /// </summary>
        /// <returns></returns>
        private void LoadMobileCode()
        {
            getCaptchaCodeRequest request = new getCaptchaCodeRequest();
            Random random = new Random();
            request.rd = random.Next(100000, 999999);

            getCaptchaCodeResponse response = request.getCaptchaCode();

            if (response != null && response.CaptchaCodeData != null)
            {
                codeToken = response.CaptchaCodeData.token;

                System.Drawing.Bitmap img = DecodeBase64Image(response.CaptchaCodeData.image.Replace("data:image/png;base64,", "").Replace("data:image/jpg;base64,", "").Replace("data:image/gif;base64,", ""));
                this.capcha.Image = img;
            }
            else
            {
                //调用服务接口进行获取
                Log.WriteLog("调低价物流自己请求获取验证码不成功，重新请求");

                request = new getCaptchaCodeRequest();
                request.rd = random.Next(100000, 999999);
                request.sszgpwd = GetCheckToken();
                request.renrafenUrl = "taobao_user_trade_fullinfo_get";

                response = request.getCaptchaCode();
                if (response != null && response.CaptchaCodeData != null)
                {
                    codeToken = response.CaptchaCodeData.token;
                    System.Drawing.Bitmap img = DecodeBase64Image(response.CaptchaCodeData.image.Replace("data:image/png;base64,", "").Replace("data:image/jpg;base64,", "").Replace("data:image/gif;base64,", ""));
                    this.capcha.Image = img;
                }
                else
                {
                    Log.WriteLog("调低价物流获取验证码不成功，进行第3次请求!");
                    response = request.getCaptchaCode();
                    if (response != null && response.CaptchaCodeData != null)
                    {
                        codeToken = response.CaptchaCodeData.token;
                        System.Drawing.Bitmap img = DecodeBase64Image(response.CaptchaCodeData.image.Replace("data:image/png;base64,", "").Replace("data:image/jpg;base64,", "").Replace("data:image/gif;base64,", ""));
                        this.capcha.Image = img;
                    }
                    else
                    {
                        Log.WriteLog("调低价物流获取验证码、验证失败：" + (response != null ? response.Body : ""));
                    }
                }
            }
        }

        private static string GetCheckToken()
        {
            string userCode = "demouser-";
            string timeStr = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.ToString("yyyy/MM/dd HH:mm:ss") + " +08:00";
            DateTime shopTime = DateTime.Parse(timeStr);
            TimeSpan timeSpan = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.Subtract(shopTime);
            return userCode + timeSpan.TotalMinutes;
        }

        /// <summary>  
        /// Base64转成图片  
        /// </summary>  
        /// <param name="base64String"></param>  
        /// <returns></returns>  
        protected System.Drawing.Bitmap DecodeBase64Image(string base64String)
        {
            try
            {
                byte[] imageBytes = Convert.FromBase64String(base64String);
                System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes);
                System.Drawing.Bitmap bitmap1;
                using (System.Drawing.Bitmap source = new System.Drawing.Bitmap(ms))
                {
                    bitmap1 = new System.Drawing.Bitmap(source);
                }
                ms.Close();
                return bitmap1;
            }
            catch (System.Exception ex)
            {
                Log.WriteLog(ex);
                return null;
            }
        }

        private void capcha_Click(object sender, EventArgs e)
        {
            LoadMobileCode();
        }
    }
}
