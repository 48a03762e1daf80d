using System;
using System.Windows.Forms;
using System.Drawing;

using Renrafen.CommonUtil;

using Alibaba.Api.Util;

using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.DbEntity;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Renrafen.ToolBox.Tool;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Threading;
using System.Web;
using App.Alibaba.Config;
using ShopView;
using ShopPresenter;
namespace ShopAccount
{   
    internal class ShopBindingForm : DevExpress.XtraEditors.XtraForm, IShopView, IViewBase
    {

        ShopViewEntity m_view_entity = null; 
        bool m_has_open_auth = false;
        string m_former_account = string.Empty;

        System.ComponentModel.IContainer components = null;
        System.Windows.Forms.Label labelPasteTip;
        System.Windows.Forms.Label labelGrantTip;
        DevExpress.XtraEditors.SimpleButton sbtn_open_auth;
        DevExpress.XtraEditors.SimpleButton sbtn_ok;
        System.Windows.Forms.Label labelOpenAuthTip;
        DevExpress.XtraEditors.LabelControl labelUserNameTip;
        DevExpress.XtraEditors.SimpleButton sbtn_paste;
        System.Windows.Forms.TextBox authCodeTextBox;
        DevExpress.XtraEditors.SimpleButton sbtn_open_grant;
        DevExpress.XtraEditors.SimpleButton sbtn_cancel;
        System.Windows.Forms.Label labelBlank;
        Renrafen.ToolBox.Controls.RenrafenLabel labelAuthCode;
        DevExpress.XtraEditors.GroupControl groupControlMain;
        DevExpress.XtraEditors.PictureEdit pictureEditLine;
        System.Windows.Forms.LinkLabel linkLabel1;
        Renrafen.ToolBox.Controls.RenrafenLabel labelUserName;
        Renrafen.ToolBox.Controls.RenrafenLabel labelShopName;
        DevExpress.XtraEditors.TextEdit userNameEdit;
        DevExpress.XtraEditors.TextEdit shopNameEdit;
        DevExpress.XtraEditors.LabelControl labelShopNameTip;
        System.Windows.Forms.CheckBox UserCheckBox;

        public ShopBindingForm()
        {
            InitializeComponent();

            m_view_entity = null;
            m_has_open_auth = false;
            m_former_account = string.Empty;

            this.Icon = ToolServer.ToolBoxIcon;

        }

        string GetInstallUrl()
        {
            
            string url = string.Empty;
            if (IsUseProductSdk())
            {
                url = Renrafen.CommonUtil.AppConfig.GetConfig("App_Config.xml", "YY_AppConfig", "tywlgrant_url");
                if (string.IsNullOrEmpty(url) || url.IndexOf("[Response]") >= 0)
                {
                    url = "http://container.api.taobao.com/container/install?appkey=12423537";
                }
            }
            else
            {
                url = Renrafen.CommonUtil.AppConfig.GetConfig("App_Config.xml", "YY_AppConfig", "tynctest_url");
                if (string.IsNullOrEmpty(url) || url.IndexOf("[Response]") >= 0)
                {
                    url = "http://container.api.taobao.com/container/install?appkey=1024829785";
                }
            }

            return url;
            

        }

        bool IsUseProductSdk()
        {
            bool bReturn = false;
            if (UserCheckBox.Checked)
            {
                return true;
            }

            if (!string.IsNullOrEmpty(m_former_account))
            {
                Sys_shop shop = Presenter.GetShopBySysIdAndAcount(m_former_account );
                if (shop == null)
                {
                    bReturn = false;
                }
                else
                {
                    if (shop.Appkey == ShopCredentials.GetExtraSecret())
                    {
                        bReturn = true;
                    }
                    else
                    {
                        if (shop.OrderDeadLine < DateTime.Now && shop.OrderDeadLine > DateTime.MinValue)
                        {
                            bReturn = true;
                        }
                        else
                        {
                            bReturn = false;
                        }
                    }
                }
            }

            return bReturn;
        }

        #region implement IShopView

        public void OnSaveSuc()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public void OnSaveFail(ShopViewEntity entity)
        {
            if (null == entity) return;

            ErrInfoShow.ShowError(View_Entity);
        }

        public bool ShowViewForAddShop()
        {
            this.UserCheckBox.Visible = true;
            m_former_account = string.Empty;
            
            this.userNameEdit.Enabled = true;
            this.userNameEdit.Text = "";
            this.authCodeTextBox.Text = "";
            this.shopNameEdit.Text = "";

            View_Entity = null;

            m_has_open_auth = false;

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

        public bool ShowViewForEditShop(ShopViewEntity entity)
        {
            this.UserCheckBox.Checked = false;
            this.UserCheckBox.Visible = false;

            this.userNameEdit.Enabled = false;
            this.userNameEdit.Text = entity.SsUserName;
            m_former_account = entity.Acount;
            this.authCodeTextBox.Text = entity.AuthCode;
            this.shopNameEdit.Text = entity.ShopName;

            View_Entity = entity;

            m_has_open_auth = false;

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

        public IShopPresenter Presenter
        {
            get;
            set;
        }

        void AddDataBind(ShopViewEntity entity)
        {
            if (null == entity) return;

            entity.RelativePropertyToControl(ShopViewEntity.StrUserName, this.userNameEdit);
            entity.RelativePropertyToControl(ShopViewEntity.StrAuthCode, this.authCodeTextBox);
            entity.RelativePropertyToControl(ShopViewEntity.StrShopName, this.shopNameEdit);
        }

        ShopViewEntity View_Entity
        {
            get
            {
                if (null == m_view_entity)
                {
                    m_view_entity = new ShopViewEntity();
                    AddDataBind(m_view_entity);
                }

                return m_view_entity;
            }

            set
            {
                m_view_entity = value;

                AddDataBind(m_view_entity);
            }
        }

        #endregion

        void sbtn_ok_Click(object sender, EventArgs e)
        {

            string outAcctoken = string.Empty;
            string strAccount = string.Empty;
            string strNickName = string.Empty;
            DateTime outAuthTokenExpires = System.DateTime.Now;
            string strAcctokenExpires = string.Empty;
            DateTime outAcctokenExpires = System.DateTime.Now;
            bool bGetAccount = false;

            bool bok = GetAccInfos(out bGetAccount, out outAcctoken, out strNickName,  out strAccount, out outAuthTokenExpires, out strAcctokenExpires, out outAcctokenExpires);

            if (!bok) return;


            View_Entity.ShopName = this.shopNameEdit.Text.Trim();


            if (string.IsNullOrEmpty(strAccount))
            {
                if (string.IsNullOrEmpty(this.View_Entity.Acount))
                {
                    View_Entity.Acount = this.userNameEdit.Text.Trim();
                }
            }
            else
            {
                View_Entity.Acount = strAccount;
            }

            View_Entity.AuthCode = outAcctoken;

            if (IsUseProductSdk())
            {
                View_Entity.AppKey = ShopCredentials.GetExtraSecret();
                View_Entity.AppSecret = ShopCredentials.GetExtraToken();
            }
            else
            {
                View_Entity.AppKey = ShopCredentials.GetDefaultAppKey();
                View_Entity.AppSecret = ShopCredentials.GetDefaultAppSecret();
            }

            View_Entity.SysId = 7;
            if (bGetAccount)
            {
                View_Entity.SsUserName = strNickName;
                View_Entity.SsPwd = strAcctokenExpires;

                View_Entity.R2_expires_in = outAuthTokenExpires;
                View_Entity.W2_expires_in = outAcctokenExpires;

                View_Entity.HasExpiryInfo = true;
            }
            else
            {
                View_Entity.HasExpiryInfo = false;
            }

            var entity = View_Entity;

            Presenter.OnSave(entity);
        }

        bool GetAccInfos(out bool bGetAccount, out string accessToken, out string nickname, out string account, out DateTime authTokenExpires, out string str_acc_exp, out DateTime accTokenExpires)
        {
            bool bReturn = true;

            bGetAccount = false;
            accessToken = string.Empty;
            nickname = string.Empty;
            account = string.Empty;
            authTokenExpires = DateTime.Now;
            accTokenExpires = DateTime.Now;
            str_acc_exp = string.Empty;

            string str_AuthCode = this.authCodeTextBox.Text.Trim();
            if (str_AuthCode.IndexOf("access_token", StringComparison.OrdinalIgnoreCase) < 0)
            {
                accessToken = str_AuthCode;
                return bReturn;
            }

            try
            {
                JObject jo = (JObject)JsonConvert.DeserializeObject(str_AuthCode);

                JValue jv2 = (JValue)jo["account"];
                account = DataConvert.ToString(jv2.Value);

                JValue jv1 = (JValue)jo["access_token"];
                accessToken = DataConvert.ToString(jv1.Value);

                JValue jv3 = (JValue)jo["user_nick"];
                nickname = DataConvert.ToString(jv3.Value);

                JValue jv = (JValue)jo["expires_in"];
                authTokenExpires = System.DateTime.Now.AddSeconds(DataConvert.ToDouble(jv.Value));

                JValue _jv = (JValue)jo["w2_expires_in"];
                str_acc_exp = DataConvert.ToString(_jv.Value);

                JValue _jv3 = (JValue)jo["sp_expires_in"];
                string str_sp_exp = DataConvert.ToString(_jv3.Value);

                if (!string.IsNullOrEmpty(str_sp_exp) && str_sp_exp.Length >= 17)
                {
                    accTokenExpires = DateTime.ParseExact(HttpUtility.UrlDecode(str_sp_exp).Substring(0, 17), "yyyyMMddHHmmssfff", null);
                }

                bGetAccount = true;

                this.userNameEdit.Text = nickname;

            }
            catch (Exception e)
            {
                Renrafen.CommonUtil.Log.WriteLog("getOpenAuth SyncData error:", e);
            }

            return bReturn;

        }

        void sbtn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void sbtn_open_auth_Click(object sender, EventArgs e)
        {
            string url = GetInstallUrl();
            UrlUtil.OpenUrlUseDefaultBrowser(url);    

            m_has_open_auth = true; 
        }

        void sbtn_opent_grant_Click(object sender, EventArgs e)
        {
            if (!m_has_open_auth)
            {
                string page = "http://container.open.taobao.com/container?appkey=11100664";
                UrlUtil.OpenUrlUseDefaultBrowser(page);

                Thread.Sleep(1000);
            }


            string url = string.Empty;

            if (IsUseProductSdk())
            {
                url = AlibabaUtils.GetAccessGrantUrl(ShopCredentials.GetExtraSecret(), ShopCredentials.GetDefaultFormat(), ShopCredentials.GetExtraToken());
            }
            else
            {
                url = AlibabaUtils.GetAccessGrantUrl(ShopCredentials.GetDefaultAppKey(), ShopCredentials.GetSignatureMethod(), ShopCredentials.GetDefaultAppSecret());
            }
            UrlUtil.OpenUrlUseDefaultBrowser(url);        
        }

        void sbtn_paste_Click(object sender, EventArgs e)
        {


            authCodeTextBox.Text = "";

            string sSource = null;
            try
            {
                sSource = Clipboard.GetText();
            }
            catch { }

            if (!string.IsNullOrEmpty(sSource))
            {
                this.authCodeTextBox.Text = sSource;
            }
            else
            {
                MessageBox.Show("剪贴板为空，读取失败");
            }

        }

        void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            string page = Renrafen.CommonUtil.AppConfig.GetConfig("App_Config.xml", "YY_AppConfig", "AliOrderHelpUrl");

            if (string.IsNullOrEmpty(page))
            {
                page = "http://container.open.taobao.com/container?appkey=3200989";
            }

            UrlUtil.OpenUrlUseDefaultBrowser(page);
        }

        string ConvertHalfWidth(string strFull)
        {
            char[] charArray = strFull.ToCharArray();
            for (int i = 0; i < charArray.Length; i++)
            {
                if (charArray[i] == 12288)
                {
                    charArray[i] = (char)32;
                    continue;
                }

                if (charArray[i] > 65280 && charArray[i] < 65375)
                    charArray[i] = (char)(charArray[i] - 65248);
            }
            return new string(charArray);
        }

        void userNameEdit_EditValueChanged(object sender, EventArgs e)
        {

            string halfWidthName = ConvertHalfWidth(this.userNameEdit.Text);
            if (halfWidthName != this.userNameEdit.Text)
            {
                this.userNameEdit.Text = halfWidthName;
            }

            string _s = this.shopNameEdit.Text.Trim();

            string SearchString = "cymetec-";

            if (_s.Length >= SearchString.Length)
            {
                if (_s.IndexOf(SearchString, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    _s = _s.Substring(SearchString.Length);
                }
            }

            bool bnot_contain = false;
            if (_s.Length > 0)
            {
                if (halfWidthName.IndexOf(_s,StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (_s.Length + 1 == halfWidthName.Length)
                    {
                        bnot_contain = false;
                    }
                    else
                    {
                        bnot_contain = true;
                    }
                }
                else if (_s.IndexOf(halfWidthName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (_s.Length == halfWidthName.Length + 1)
                    {
                        bnot_contain = false;
                    }
                    else
                    {
                        bnot_contain = true;
                    }
                }
                else
                {
                    bnot_contain = true;
                }
            }

            if (!bnot_contain)
            {
                this.shopNameEdit.Text = SearchString + halfWidthName;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        

        void InitializeComponent()
        {
            this.labelPasteTip = new System.Windows.Forms.Label();
            this.labelGrantTip = new System.Windows.Forms.Label();
            this.sbtn_open_auth = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_ok = new DevExpress.XtraEditors.SimpleButton();
            this.labelOpenAuthTip = new System.Windows.Forms.Label();
            this.labelUserNameTip = new DevExpress.XtraEditors.LabelControl();
            this.sbtn_paste = new DevExpress.XtraEditors.SimpleButton();
            this.authCodeTextBox = new System.Windows.Forms.TextBox();
            this.sbtn_open_grant = new DevExpress.XtraEditors.SimpleButton();
            this.sbtn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelBlank = new System.Windows.Forms.Label();
            this.labelAuthCode = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.groupControlMain = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditLine = new DevExpress.XtraEditors.PictureEdit();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelUserName = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.labelShopName = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.userNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.shopNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelShopNameTip = new DevExpress.XtraEditors.LabelControl();
            this.UserCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMain)).BeginInit();
            this.groupControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopNameEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPasteTip
            // 
            this.labelPasteTip.AutoSize = true;
            this.labelPasteTip.Location = new System.Drawing.Point(99, 204);
            this.labelPasteTip.Name = "labelPasteTip";
            this.labelPasteTip.Size = new System.Drawing.Size(102, 14);
            this.labelPasteTip.TabIndex = 58;
            this.labelPasteTip.Text = "Paste the code";
            // 
            // labelGrantTip
            // 
            this.labelGrantTip.AutoSize = true;
            this.labelGrantTip.Location = new System.Drawing.Point(310, 135);
            this.labelGrantTip.Name = "labelGrantTip";
            this.labelGrantTip.Size = new System.Drawing.Size(102, 14);
            this.labelGrantTip.TabIndex = 57;
            this.labelGrantTip.Text = "Grant access";
            // 
            // sbtn_open_auth
            // 
            this.sbtn_open_auth.Location = new System.Drawing.Point(313, 94);
            this.sbtn_open_auth.Name = "sbtn_open_auth";
            this.sbtn_open_auth.Size = new System.Drawing.Size(108, 23);
            this.sbtn_open_auth.TabIndex = 4;
            this.sbtn_open_auth.Text = "Authorize";
            this.sbtn_open_auth.Click += new System.EventHandler(this.sbtn_open_auth_Click);
            // 
            // sbtn_ok
            // 
            this.sbtn_ok.Location = new System.Drawing.Point(261, 240);
            this.sbtn_ok.Name = "sbtn_ok";
            this.sbtn_ok.Size = new System.Drawing.Size(75, 23);
            this.sbtn_ok.TabIndex = 12;
            this.sbtn_ok.Text = "OK";
            this.sbtn_ok.Click += new System.EventHandler(this.sbtn_ok_Click);
            // 
            // labelOpenAuthTip
            // 
            this.labelOpenAuthTip.AutoSize = true;
            this.labelOpenAuthTip.Location = new System.Drawing.Point(310, 77);
            this.labelOpenAuthTip.Name = "labelOpenAuthTip";
            this.labelOpenAuthTip.Size = new System.Drawing.Size(102, 14);
            this.labelOpenAuthTip.TabIndex = 55;
            this.labelOpenAuthTip.Text = "Open authorization";
            // 
            // labelUserNameTip
            // 
            this.labelUserNameTip.Location = new System.Drawing.Point(308, 16);
            this.labelUserNameTip.Name = "labelUserNameTip";
            this.labelUserNameTip.Size = new System.Drawing.Size(120, 14);
            this.labelUserNameTip.TabIndex = 54;
            this.labelUserNameTip.Text = "Shop account name";
            // 
            // sbtn_paste
            // 
            this.sbtn_paste.Location = new System.Drawing.Point(207, 200);
            this.sbtn_paste.Name = "sbtn_paste";
            this.sbtn_paste.Size = new System.Drawing.Size(92, 23);
            this.sbtn_paste.TabIndex = 7;
            this.sbtn_paste.Text = "Paste";
            this.sbtn_paste.Click += new System.EventHandler(this.sbtn_paste_Click);
            // 
            // authCodeTextBox
            // 
            this.authCodeTextBox.Location = new System.Drawing.Point(103, 74);
            this.authCodeTextBox.Multiline = true;
            this.authCodeTextBox.Name = "authCodeTextBox";
            this.authCodeTextBox.PasswordChar = '*';
            this.authCodeTextBox.Size = new System.Drawing.Size(196, 120);
            this.authCodeTextBox.TabIndex = 3;
            // 
            // sbtn_open_grant
            // 
            this.sbtn_open_grant.Location = new System.Drawing.Point(313, 152);
            this.sbtn_open_grant.Name = "sbtn_open_grant";
            this.sbtn_open_grant.Size = new System.Drawing.Size(108, 23);
            this.sbtn_open_grant.TabIndex = 5;
            this.sbtn_open_grant.Text = "Get code";
            this.sbtn_open_grant.Click += new System.EventHandler(this.sbtn_opent_grant_Click);
            // 
            // sbtn_cancel
            // 
            this.sbtn_cancel.Location = new System.Drawing.Point(347, 239);
            this.sbtn_cancel.Name = "sbtn_cancel";
            this.sbtn_cancel.Size = new System.Drawing.Size(75, 23);
            this.sbtn_cancel.TabIndex = 13;
            this.sbtn_cancel.Text = "Cancel";
            this.sbtn_cancel.Click += new System.EventHandler(this.sbtn_cancel_Click);
            // 
            // labelBlank
            // 
            this.labelBlank.AutoSize = true;
            this.labelBlank.ForeColor = System.Drawing.Color.Black;
            this.labelBlank.Location = new System.Drawing.Point(85, 204);
            this.labelBlank.Name = "labelBlank";
            this.labelBlank.Size = new System.Drawing.Size(0, 14);
            this.labelBlank.TabIndex = 41;
            // 
            // labelAuthCode
            // 
            this.labelAuthCode.AutoSize = true;
            this.labelAuthCode.Location = new System.Drawing.Point(44, 78);
            this.labelAuthCode.Name = "labelAuthCode";
            this.labelAuthCode.ShowSuffix = true;
            this.labelAuthCode.Size = new System.Drawing.Size(50, 14);
            this.labelAuthCode.SuffixColor = System.Drawing.Color.Red;
            this.labelAuthCode.SuffixText = "*";
            this.labelAuthCode.TabIndex = 11;
            this.labelAuthCode.Text = "Code";
            // 
            // groupControlMain
            // 
            this.groupControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControlMain.Controls.Add(this.labelPasteTip);
            this.groupControlMain.Controls.Add(this.labelGrantTip);
            this.groupControlMain.Controls.Add(this.sbtn_open_auth);
            this.groupControlMain.Controls.Add(this.labelOpenAuthTip);
            this.groupControlMain.Controls.Add(this.labelUserNameTip);
            this.groupControlMain.Controls.Add(this.sbtn_paste);
            this.groupControlMain.Controls.Add(this.authCodeTextBox);
            this.groupControlMain.Controls.Add(this.sbtn_open_grant);
            this.groupControlMain.Controls.Add(this.labelBlank);
            this.groupControlMain.Controls.Add(this.pictureEditLine);
            this.groupControlMain.Controls.Add(this.labelAuthCode);
            this.groupControlMain.Controls.Add(this.linkLabel1);
            this.groupControlMain.Controls.Add(this.labelUserName);
            this.groupControlMain.Controls.Add(this.labelShopName);
            this.groupControlMain.Controls.Add(this.userNameEdit);
            this.groupControlMain.Controls.Add(this.shopNameEdit);
            this.groupControlMain.Controls.Add(this.labelShopNameTip);
            this.groupControlMain.Location = new System.Drawing.Point(2, 0);
            this.groupControlMain.Name = "groupControlMain";
            this.groupControlMain.Size = new System.Drawing.Size(438, 233);
            this.groupControlMain.TabIndex = 14;
            // 
            // pictureEditLine
            // 
            this.pictureEditLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureEditLine.Location = new System.Drawing.Point(0, 232);
            this.pictureEditLine.Name = "pictureEditLine";
            this.pictureEditLine.Properties.ShowMenu = false;
            this.pictureEditLine.Size = new System.Drawing.Size(438, 1);
            this.pictureEditLine.TabIndex = 17;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(310, 178);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(125, 16);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Help";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(11, 17);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.ShowSuffix = true;
            this.labelUserName.Size = new System.Drawing.Size(86, 14);
            this.labelUserName.SuffixColor = System.Drawing.Color.Red;
            this.labelUserName.SuffixText = "*";
            this.labelUserName.TabIndex = 1;
            this.labelUserName.Text = "Account";
            // 
            // labelShopName
            // 
            this.labelShopName.AutoSize = true;
            this.labelShopName.Location = new System.Drawing.Point(35, 47);
            this.labelShopName.Name = "labelShopName";
            this.labelShopName.ShowSuffix = true;
            this.labelShopName.Size = new System.Drawing.Size(62, 14);
            this.labelShopName.SuffixColor = System.Drawing.Color.Red;
            this.labelShopName.SuffixText = "*";
            this.labelShopName.TabIndex = 2;
            this.labelShopName.Text = "Shop name";
            // 
            // userNameEdit
            // 
            this.userNameEdit.Location = new System.Drawing.Point(103, 14);
            this.userNameEdit.Name = "userNameEdit";
            this.userNameEdit.Size = new System.Drawing.Size(196, 21);
            this.userNameEdit.TabIndex = 1;
            this.userNameEdit.EditValueChanged += new System.EventHandler(this.userNameEdit_EditValueChanged);
            // 
            // shopNameEdit
            // 
            this.shopNameEdit.Location = new System.Drawing.Point(103, 44);
            this.shopNameEdit.Name = "shopNameEdit";
            this.shopNameEdit.Size = new System.Drawing.Size(196, 21);
            this.shopNameEdit.TabIndex = 2;
            // 
            // labelShopNameTip
            // 
            this.labelShopNameTip.Location = new System.Drawing.Point(308, 46);
            this.labelShopNameTip.Name = "labelShopNameTip";
            this.labelShopNameTip.Size = new System.Drawing.Size(86, 14);
            this.labelShopNameTip.TabIndex = 5;
            this.labelShopNameTip.Text = "Display name";
            // 
            // UserCheckBox
            // 
            this.UserCheckBox.AutoSize = true;
            this.UserCheckBox.Location = new System.Drawing.Point(161, 242);
            this.UserCheckBox.Name = "UserCheckBox";
            this.UserCheckBox.Size = new System.Drawing.Size(96, 18);
            this.UserCheckBox.TabIndex = 15;
            this.UserCheckBox.Text = "Production app";
            this.UserCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShopBindingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 269);
            this.Controls.Add(this.UserCheckBox);
            this.Controls.Add(this.sbtn_ok);
            this.Controls.Add(this.sbtn_cancel);
            this.Controls.Add(this.groupControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 298);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 298);
            this.Name = "ShopBindingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shop authorization";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMain)).EndInit();
            this.groupControlMain.ResumeLayout(false);
            this.groupControlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shopNameEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
