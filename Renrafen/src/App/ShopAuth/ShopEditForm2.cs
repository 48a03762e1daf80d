using System;
using System.Web;
using System.Net;
using System.Text;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using Renrafen.DataUtil;

namespace App.ShopAuth
{
    internal class ShopEditForm2 : DevExpress.XtraEditors.XtraForm, App.ShopEditing.IShopEditView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit txtAccount;
        private DevExpress.XtraEditors.TextEdit txtShopName;
        private DevExpress.XtraEditors.LabelControl lblShopNameHint;
        private DevExpress.XtraEditors.GroupControl grpMain;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PictureEdit picBottom;
        private DevExpress.XtraEditors.LabelControl lblAccountHint;
        private Renrafen.ToolBox.Controls.RenrafenLabel lblAccount;
        private Renrafen.ToolBox.Controls.RenrafenLabel lblShopName;
        private System.Windows.Forms.TextBox txtAuthCode;
        private System.Windows.Forms.LinkLabel lnkHelp;
        private DevExpress.XtraEditors.SimpleButton btnLoginPage;
        private DevExpress.XtraEditors.SimpleButton btnPaste;
        private System.Windows.Forms.Label lblPasteHint;
        private System.Windows.Forms.Label lblLoginHint;
        private Renrafen.ToolBox.Controls.RenrafenLabel lblAuthCode;
        private DevExpress.XtraEditors.LabelControl lblTryMsg;
        private System.Windows.Forms.Label lblCopyHint;
        private DevExpress.XtraEditors.SimpleButton btnCopyGuide;
        private System.Windows.Forms.LinkLabel lnkCopyAuthUrl;

        private ShopViewEntity viewEntity;

        public ShopEditPresenter.IShopEditPresenter Presenter { get; set; }

        public ShopEditForm2()
        {
            InitializeComponent();
            this.viewEntity = null;

            this.Icon = Renrafen.ToolBox.Tool.ToolServer.ToolBoxIcon;
        }

        private void BindControls(ShopViewEntity e)
        {
            if (e == null)
            {
                return;
            }
            e.RelativePropertyToControl("ShopName", this.txtShopName);
            e.RelativePropertyToControl("OriginAcount", this.txtAccount);
        }

        private ShopViewEntity GetViewEntity()
        {
            if (this.viewEntity == null)
            {
                this.viewEntity = new ShopViewEntity();
                BindControls(this.viewEntity);
            }
            return this.viewEntity;
        }

        private void SetViewEntity(ShopViewEntity e)
        {
            this.viewEntity = e;
            BindControls(this.viewEntity);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string authCode = string.Empty;
            string yuedubaoToken = string.Empty;
            bool hasExpiryInfo = false;
            int yuedubaoTokenExpiresIn = 0;
            string remark = string.Empty;
            int authInfoSysId = 0;

            if (!(this.txtAccount.Text.Trim().Length > 0))
            {
                XtraMessageBox.Show("请输入阅读宝账户");
                return;
            }

            //在客户端对用户输入内容进行验证
            bool isDmAcount = this.txtAuthCode.Text.Trim().IndexOf("PddMallDM",StringComparison.OrdinalIgnoreCase) >= 0;
            bool isSuc = this.validateLoginSite(out authCode, out authInfoSysId, out hasExpiryInfo, out yuedubaoTokenExpiresIn, out remark);
            if (!isSuc)
            {
                return;
            }


            this.GetViewEntity().ShopName = this.txtShopName.Text.Trim();
            this.GetViewEntity().Acount = this.txtAccount.Text.Trim();
            this.GetViewEntity().AuthCode = authCode;
            this.GetViewEntity().SysId = 18;

            //如果是达摩账号,则添加备注和有效期
            if (isDmAcount)
            {
                this.GetViewEntity().Remark = remark;
                this.GetViewEntity().R2_expires_in = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.AddSeconds( DataConvert.ToDouble(yuedubaoTokenExpiresIn));
                this.GetViewEntity().HasExpiryInfo = true;
            }
            else
            {
                this.GetViewEntity().HasExpiryInfo = false;
            }
            ShopViewEntity shopViewEntity = this.GetViewEntity();

            ((ShopPresenters.IShopPresenter)this.Presenter).OnSave(shopViewEntity);
        }

        /// <summary>
        /// 处理登录站点,支持通过达摩直接授权,同时还要兼容非达摩模式
        /// </summary>
        /// <param name="authCodeSuc"></param>
        /// <returns></returns>
        private bool validateLoginSite(out string authCodeSuc, out int authInfoSysId, out bool hasExpiryInfo, out int expiresIn, out string remark)
        {

            bool suc = true;
            authCodeSuc = string.Empty;
            authInfoSysId = 0;
            hasExpiryInfo = false;
            expiresIn = 0;
            remark = string.Empty;

            string authCode = this.txtAuthCode.Text.Trim();//用户输入的内容
            if (string.IsNullOrEmpty(authCode))
            {
                XtraMessageBox.Show("请输入登录地址");
                return false;
            }

            string yuedubaoToken = string.Empty;//阅读宝授权码
            if (authCode.IndexOf("PddMallDM",StringComparison.OrdinalIgnoreCase) < 0)
            {
                authCodeSuc = authCode;
                return suc;
            }

            int startIndex = authCode.IndexOf("PddMallDM",StringComparison.OrdinalIgnoreCase);
            yuedubaoToken = authCode.Substring(startIndex + 5);
            int endIndex = yuedubaoToken.IndexOf("/");
            if (endIndex > 0)
            {
                yuedubaoToken = yuedubaoToken.Substring(0, endIndex);
            }
            DateTime yuedubaoTokenTime = DateTime.MinValue;


            string loginUrl = string.Empty;
            string cookies = string.Empty;
            startIndex = authCode.IndexOf("HttpLoginUrl",StringComparison.OrdinalIgnoreCase);
            if (startIndex >= 0)
            {
                loginUrl = authCode.Substring(startIndex + 6);
                endIndex = loginUrl.IndexOf("/");
                if (endIndex > 0)
                {
                    loginUrl = loginUrl.Substring(0, endIndex);
                }
            }

            //对Token的有效性进行确认
            string loginName = string.Empty;
            this.getLoginNameFromServer(yuedubaoToken, out authInfoSysId, out authCodeSuc, out hasExpiryInfo, out loginName, out expiresIn, out remark);



            //【表示第一次购买并未授权】
            if (string.IsNullOrEmpty(authCodeSuc))
            {
                //重定向登录地址或者显示默认登录地址
                if (hasExpiryInfo)
                {
                    if (loginName.IndexOf("授权码为空") >= 0)
                    {
                        XtraMessageBox.Show("授权码无效,请重新获取");
                    }

                    //外部浏览器打开
                    this.txtAuthCode.Text = string.Empty;
                    XtraMessageBox.Show("您已经购买: " + Environment.NewLine + "请登录到如下授权地址,并进行设置!");
                    string openUrl52 = "http://ad.shopassist.example/ad.aspx?sourceID=401";
                    UrlUtil.OpenUrlUseDefaultBrowser(openUrl52);
                }
                else
                {
                    //阅读宝账户余额购买
                    this.txtAuthCode.Text = string.Empty;
                    //如果是52站点登录URL,则使用52登录URL
                    if (!string.IsNullOrEmpty(loginName) && loginName.IndexOf("_52") >= 0)
                    {
                        XtraMessageBox.Show(loginName + "店铺: 请登录到如下授权地址,并进行设置!");
                        string openUrl52 = Renrafen.CommonUtil.AppConfig.GetConfig("PDDSiteConfig01", "130", "http://share.shopassist.example/amount/codePDDLoginPageV2.aspx?sourceId=&type=shop_52");
                        UrlUtil.OpenUrlUseDefaultBrowser(openUrl52);
                        return false;
                    }
                    XtraMessageBox.Show("您已经购买: " + Environment.NewLine + "请登录到如下授权地址,并进行设置!");
                    string openUrl = this.BuildAuthUrl();
                    UrlUtil.OpenUrlUseDefaultBrowser(openUrl);
                }
                return false;
            }
            else
            {
                this.txtAuthCode.Text = authCodeSuc;
            }


            return suc;
        }

        private void getLoginNameFromServer(string authCode, out int sid, out string authCodeSuc, out bool hasExpiryInfo, out string loginName, out int expiresIn, out string remark)
        {
            sid = 0;
            authCodeSuc = string.Empty;
            hasExpiryInfo = false;
            loginName = string.Empty;
            expiresIn = 0;
            remark = string.Empty;

            string moduleName = AppConfig.GlobalSettings.GetProductName();
            string pwd = AppConfig.GlobalSettings.GetAppSecret();
            string verifesUrl = Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Api") + "PDDPlatAccountVerifyHandlerV2.ashx?";
            verifesUrl = UrlUtil.AddParmToUrl(verifesUrl, "AppKey", moduleName);
            verifesUrl = UrlUtil.AddParmToUrl(verifesUrl, "AppSecret", pwd);
            verifesUrl = UrlUtil.AddParmToUrl(verifesUrl, "authCode", authCode);
            verifesUrl = UrlUtil.AddParmToUrl(verifesUrl, "op", "GetLoginInfo");
            verifesUrl = UrlUtil.AddParmToUrl(verifesUrl, "version", "2");
            verifesUrl = UrlUtil.AddParmToUrl(verifesUrl, "timeKey", getMinTimeForYuedubaoToken());

            string responseResult = "";
            string requestUrl = verifesUrl;
            WebClient client = new WebClient();
            byte[] data = client.DownloadData(requestUrl);
            responseResult = Encoding.UTF8.GetString(data);

            if (!string.IsNullOrEmpty(responseResult))
            {
                Newtonsoft.Json.Linq.JObject jsonResult = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(responseResult);
                Newtonsoft.Json.Linq.JValue isSuc = (Newtonsoft.Json.Linq.JValue)jsonResult["root"]["isSucess"];
                Newtonsoft.Json.Linq.JValue newPwd = (Newtonsoft.Json.Linq.JValue)jsonResult["root"]["result"];

                //获取成功
                if (isSuc != null && DataConvert.ToInt(isSuc.Value) > 0)
                {
                    loginName = DataConvert.ToString(newPwd.Value);
                    hasExpiryInfo = true;
                }
                else
                {
                    //获取失败
                    Newtonsoft.Json.Linq.JValue errorMsg = (Newtonsoft.Json.Linq.JValue)jsonResult["ERR"]["errorMsg"];
                    if (errorMsg != null)
                    {
                        authCodeSuc = DataConvert.ToString(errorMsg.Value);
                    }
                    Newtonsoft.Json.Linq.JValue balance = (Newtonsoft.Json.Linq.JValue)jsonResult["ERR"]["value"];
                    if (balance != null)
                    {
                        sid = DataConvert.ToInt(balance.Value);
                    }
                    Newtonsoft.Json.Linq.JValue expires_in = (Newtonsoft.Json.Linq.JValue)jsonResult["ERR"]["expires_in"];
                    if (expires_in != null)
                    {
                        expiresIn = DataConvert.ToInt(expires_in.Value);
                    }
                    Newtonsoft.Json.Linq.JValue expiresInReadable = (Newtonsoft.Json.Linq.JValue)jsonResult["ERR"]["expiresInReadable"];
                    if (expiresInReadable != null)
                    {
                        remark = DataConvert.ToString(expiresInReadable.Value);
                    }
                }
            }
        }

        private static string getMinTimeForYuedubaoToken()
        {
            string strTime = "YOUR_TIME_PREFIX";

            string strCurTime = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.ToString("yyyyMMddHH") + "0000";
            DateTime dtCurTime = DateTime.ParseExact(strCurTime, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);

            TimeSpan ts = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.Subtract(dtCurTime);

            string retString = strTime + ts.TotalMinutes;

            return retString;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        public bool ShowViewForAddShop()
        {
            this.txtAccount.Enabled = true;
            this.txtAccount.Text = "";
            this.txtShopName.Text = "";
            this.SetViewEntity(null);
            this.lblTryMsg.Visible = false;
            this.ShowDialog();

            if (this.DialogResult == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool ShowViewForEditShop(ShopViewEntity shopEntity)
        {
            this.txtAccount.Enabled = false;
            this.txtAccount.Text = shopEntity.Acount;
            this.txtShopName.Text = shopEntity.ShopName;
            this.txtAuthCode.Text = shopEntity.AuthCode;
            this.SetViewEntity(shopEntity);
            if (string.IsNullOrEmpty(shopEntity.AuthCode))
            {
                this.lblTryMsg.Visible = true;
            }
            else
            {
                this.lblTryMsg.Visible = false;
            }
            this.ShowDialog();

            if (this.DialogResult == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void OnSaveFail(ShopViewEntity e)
        {
            if (e == null)
            {
                return;
            }
            ErrInfoShow.ShowError(this.GetViewEntity());
        }

        public void OnSaveSuc()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtAccount_EditValueChanged(object sender, EventArgs e)
        {
            string text = this.txtAccount.Text.Trim();
            if (this.txtShopName.Text.Trim().Length <= 0 || (text.IndexOf(this.txtShopName.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0 && this.txtShopName.Text.Trim().Length + 1 == text.Length) || (this.txtShopName.Text.Trim().IndexOf(text, StringComparison.OrdinalIgnoreCase) == 0 && this.txtShopName.Text.Trim().Length == text.Length + 1))
            {
                this.txtShopName.Text = text;
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            this.txtAuthCode.Text = "";

            string v = null;

            try
            {
                v = Clipboard.GetText();
            }
            catch { }

            if (!string.IsNullOrEmpty(v))
            {
                this.txtAuthCode.Text = v;
            }
            else
            {
                MessageBox.Show("请从阅读宝官网链接栏,复制对应授权码地址链接,\n比如: http://www.mmloo.com/login/AD/AdShop.aspx?mode=codevalue&code=PddMallDMxxxxxxxxxxx  (这是我们送给您的免费体验账户)\n然后粘贴至此处。");
            }
        }

        public string BuildAuthUrl()
        {
            string v = "http://api.shopassist.example/buy/YuedubaoTaobao.aspx?sourceId=401&module=";

            return v;
        }


        private void btnLoginPage_Click(object sender, EventArgs e)
        {
            UrlUtil.OpenUrlUseDefaultBrowser("http://api.shopassist.example/buy/YuedubaoTaobao.aspx?sourceId=401&module=");
        }


        private void btnCopyGuide_Click(object sender, EventArgs e)
        {
            string url = "http://www.shopassist.example/dmcopy.aspx";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }


        private void lnkCopyAuthUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string openUrl = this.BuildAuthUrl();
            Clipboard.SetDataObject(openUrl);
            XtraMessageBox.Show("已拷贝授权地址到剪贴板");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtAccount = new DevExpress.XtraEditors.TextEdit();
            this.txtShopName = new DevExpress.XtraEditors.TextEdit();
            this.lblShopNameHint = new DevExpress.XtraEditors.LabelControl();
            this.grpMain = new DevExpress.XtraEditors.GroupControl();
            this.lnkCopyAuthUrl = new System.Windows.Forms.LinkLabel();
            this.lblAuthCode = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.txtAuthCode = new System.Windows.Forms.TextBox();
            this.lnkHelp = new System.Windows.Forms.LinkLabel();
            this.btnLoginPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnPaste = new DevExpress.XtraEditors.SimpleButton();
            this.lblPasteHint = new System.Windows.Forms.Label();
            this.lblCopyHint = new System.Windows.Forms.Label();
            this.lblLoginHint = new System.Windows.Forms.Label();
            this.btnCopyGuide = new DevExpress.XtraEditors.SimpleButton();
            this.lblShopName = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.lblAccount = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.lblAccountHint = new DevExpress.XtraEditors.LabelControl();
            this.picBottom = new DevExpress.XtraEditors.PictureEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblTryMsg = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).BeginInit();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBottom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(88, 8);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(215, 21);
            this.txtAccount.TabIndex = 1;
            this.txtAccount.EditValueChanged += new System.EventHandler(this.txtAccount_EditValueChanged);
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(88, 35);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(214, 21);
            this.txtShopName.TabIndex = 2;
            // 
            // lblShopNameHint
            // 
            this.lblShopNameHint.Location = new System.Drawing.Point(312, 40);
            this.lblShopNameHint.Name = "lblShopNameHint";
            this.lblShopNameHint.Size = new System.Drawing.Size(86, 14);
            this.lblShopNameHint.TabIndex = 5;
            this.lblShopNameHint.Text = "";
            // 
            // grpMain
            // 
            this.grpMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpMain.Controls.Add(this.lnkCopyAuthUrl);
            this.grpMain.Controls.Add(this.lblAuthCode);
            this.grpMain.Controls.Add(this.txtAuthCode);
            this.grpMain.Controls.Add(this.lnkHelp);
            this.grpMain.Controls.Add(this.btnLoginPage);
            this.grpMain.Controls.Add(this.btnPaste);
            this.grpMain.Controls.Add(this.lblPasteHint);
            this.grpMain.Controls.Add(this.lblCopyHint);
            this.grpMain.Controls.Add(this.lblLoginHint);
            this.grpMain.Controls.Add(this.btnCopyGuide);
            this.grpMain.Controls.Add(this.lblShopName);
            this.grpMain.Controls.Add(this.lblAccount);
            this.grpMain.Controls.Add(this.lblAccountHint);
            this.grpMain.Controls.Add(this.picBottom);
            this.grpMain.Controls.Add(this.txtAccount);
            this.grpMain.Controls.Add(this.txtShopName);
            this.grpMain.Controls.Add(this.lblShopNameHint);
            this.grpMain.Location = new System.Drawing.Point(2, 0);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(445, 242);
            this.grpMain.TabIndex = 11;
            // 
            // lnkCopyAuthUrl
            // 
            this.lnkCopyAuthUrl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkCopyAuthUrl.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Underline);
            this.lnkCopyAuthUrl.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkCopyAuthUrl.Location = new System.Drawing.Point(394, 179);
            this.lnkCopyAuthUrl.Name = "lnkCopyAuthUrl";
            this.lnkCopyAuthUrl.Size = new System.Drawing.Size(55, 16);
            this.lnkCopyAuthUrl.TabIndex = 99;
            this.lnkCopyAuthUrl.TabStop = true;
            this.lnkCopyAuthUrl.Text = "";
            this.lnkCopyAuthUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCopyAuthUrl_LinkClicked);
            // 
            // lblAuthCode
            // 
            this.lblAuthCode.AutoSize = true;
            this.lblAuthCode.Location = new System.Drawing.Point(30, 78);
            this.lblAuthCode.Name = "lblAuthCode";
            this.lblAuthCode.ShowSuffix = true;
            this.lblAuthCode.Size = new System.Drawing.Size(50, 14);
            this.lblAuthCode.SuffixColor = System.Drawing.Color.Red;
            this.lblAuthCode.SuffixText = "";
            this.lblAuthCode.TabIndex = 84;
            this.lblAuthCode.Text = "";
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.Location = new System.Drawing.Point(88, 75);
            this.txtAuthCode.Multiline = true;
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.PasswordChar = '*';
            this.txtAuthCode.Size = new System.Drawing.Size(212, 120);
            this.txtAuthCode.TabIndex = 76;
            // 
            // lnkHelp
            // 
            this.lnkHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkHelp.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Underline);
            this.lnkHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkHelp.Location = new System.Drawing.Point(306, 179);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new System.Drawing.Size(125, 16);
            this.lnkHelp.TabIndex = 79;
            this.lnkHelp.TabStop = true;
            this.lnkHelp.Text = "";
            // 
            // btnLoginPage
            // 
            this.btnLoginPage.Location = new System.Drawing.Point(314, 153);
            this.btnLoginPage.Name = "btnLoginPage";
            this.btnLoginPage.Size = new System.Drawing.Size(108, 23);
            this.btnLoginPage.TabIndex = 78;
            this.btnLoginPage.Text = "";
            this.btnLoginPage.Click += new System.EventHandler(this.btnLoginPage_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(200, 201);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(108, 23);
            this.btnPaste.TabIndex = 80;
            this.btnPaste.Text = "";
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // lblPasteHint
            // 
            this.lblPasteHint.AutoSize = true;
            this.lblPasteHint.Location = new System.Drawing.Point(92, 205);
            this.lblPasteHint.Name = "lblPasteHint";
            this.lblPasteHint.Size = new System.Drawing.Size(102, 14);
            this.lblPasteHint.TabIndex = 83;
            this.lblPasteHint.Text = "";
            // 
            // lblCopyHint
            // 
            this.lblCopyHint.AutoSize = true;
            this.lblCopyHint.Location = new System.Drawing.Point(311, 78);
            this.lblCopyHint.Name = "lblCopyHint";
            this.lblCopyHint.Size = new System.Drawing.Size(102, 14);
            this.lblCopyHint.TabIndex = 81;
            this.lblCopyHint.Text = "";
            // 
            // lblLoginHint
            // 
            this.lblLoginHint.AutoSize = true;
            this.lblLoginHint.Location = new System.Drawing.Point(311, 135);
            this.lblLoginHint.Name = "lblLoginHint";
            this.lblLoginHint.Size = new System.Drawing.Size(102, 14);
            this.lblLoginHint.TabIndex = 82;
            this.lblLoginHint.Text = "";
            // 
            // btnCopyGuide
            // 
            this.btnCopyGuide.Location = new System.Drawing.Point(314, 100);
            this.btnCopyGuide.Name = "btnCopyGuide";
            this.btnCopyGuide.Size = new System.Drawing.Size(108, 23);
            this.btnCopyGuide.TabIndex = 77;
            this.btnCopyGuide.Text = "";
            this.btnCopyGuide.Click += new System.EventHandler(this.btnCopyGuide_Click);
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.Location = new System.Drawing.Point(18, 41);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.ShowSuffix = true;
            this.lblShopName.Size = new System.Drawing.Size(62, 14);
            this.lblShopName.SuffixColor = System.Drawing.Color.Red;
            this.lblShopName.SuffixText = "";
            this.lblShopName.TabIndex = 1;
            this.lblShopName.Text = "";
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(18, 10);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.ShowSuffix = true;
            this.lblAccount.Size = new System.Drawing.Size(62, 14);
            this.lblAccount.SuffixColor = System.Drawing.Color.Red;
            this.lblAccount.SuffixText = "";
            this.lblAccount.TabIndex = 1;
            this.lblAccount.Text = "";
            // 
            // lblAccountHint
            // 
            this.lblAccountHint.Location = new System.Drawing.Point(312, 10);
            this.lblAccountHint.Name = "lblAccountHint";
            this.lblAccountHint.Size = new System.Drawing.Size(72, 14);
            this.lblAccountHint.TabIndex = 54;
            this.lblAccountHint.Text = "";
            // 
            // picBottom
            // 
            this.picBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picBottom.Location = new System.Drawing.Point(0, 242);
            this.picBottom.Name = "picBottom";
            this.picBottom.Properties.PictureAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.picBottom.Properties.ShowMenu = false;
            this.picBottom.Size = new System.Drawing.Size(445, 0);
            this.picBottom.TabIndex = 17;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(279, 249);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(365, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTryMsg
            // 
            this.lblTryMsg.Appearance.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTryMsg.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTryMsg.Appearance.Options.UseFont = true;
            this.lblTryMsg.Appearance.Options.UseForeColor = true;
            this.lblTryMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTryMsg.Location = new System.Drawing.Point(35, 248);
            this.lblTryMsg.Name = "lblTryMsg";
            this.lblTryMsg.Size = new System.Drawing.Size(197, 19);
            this.lblTryMsg.TabIndex = 24;
            this.lblTryMsg.Text = "";
            // 
            // ShopEditForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 281);
            this.Controls.Add(this.lblTryMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopEditForm2";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMain)).EndInit();
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBottom.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
