using System;
using Renrafen.ToolBox.Controls;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ShopManagement
{
    internal class ShopEditForm2 : XtraForm, ShopEditForm.IShopEditForm, Renrafen.ToolBox.Common.IViewBase
    {
        private IContainer components;
        private RenrafenLabel passwordLabel;
        private GroupControl mainGroup;
        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private PictureEdit bottomPicture;
        private Label messageLabel;
        private TextBox passwordTextBox;
        private TextBox accountTextBox;
        private RenrafenLabel accountLabel;
        private TextBox captchaTextBox;
        private RenrafenLabel captchaLabel;
        private PictureBox captchaPictureBox;
        private LinkLabel refreshCaptchaLink;
        private LinkLabel browserLoginLink;
        private Renrafen.ToolBox.ViewEntity.ShopViewEntity shopEntity;
        private string captchaToken;
        private string urlQuery;
        private bool turn;
        private ShopPresenter.IShopPresenter presenter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ShopEditForm2));
            this.mainGroup = new GroupControl();
            this.refreshCaptchaLink = new LinkLabel();
            this.captchaPictureBox = new PictureBox();
            this.captchaTextBox = new TextBox();
            this.captchaLabel = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.accountLabel = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.accountTextBox = new TextBox();
            this.passwordTextBox = new TextBox();
            this.messageLabel = new Label();
            this.bottomPicture = new PictureEdit();
            this.passwordLabel = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.okButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.browserLoginLink = new LinkLabel();
            ((ISupportInitialize)this.mainGroup).BeginInit();
            this.mainGroup.SuspendLayout();
            ((ISupportInitialize)this.captchaPictureBox).BeginInit();
            ((ISupportInitialize)this.bottomPicture.Properties).BeginInit();
            base.SuspendLayout();
            this.mainGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainGroup.Controls.Add(this.refreshCaptchaLink);
            this.mainGroup.Controls.Add(this.captchaPictureBox);
            this.mainGroup.Controls.Add(this.captchaTextBox);
            this.mainGroup.Controls.Add(this.captchaLabel);
            this.mainGroup.Controls.Add(this.accountLabel);
            this.mainGroup.Controls.Add(this.accountTextBox);
            this.mainGroup.Controls.Add(this.passwordTextBox);
            this.mainGroup.Controls.Add(this.messageLabel);
            this.mainGroup.Controls.Add(this.bottomPicture);
            this.mainGroup.Controls.Add(this.passwordLabel);
            this.mainGroup.Location = new System.Drawing.Point(2, 0);
            this.mainGroup.Name = "thVXaxM7mM";
            this.mainGroup.Size = new System.Drawing.Size(370, 161);
            this.mainGroup.TabIndex = 11;
            this.refreshCaptchaLink.AutoSize = true;
            this.refreshCaptchaLink.Location = new System.Drawing.Point(333, 121);
            this.refreshCaptchaLink.Name = "sxzXsoe7Ey";
            this.refreshCaptchaLink.Size = new System.Drawing.Size(31, 14);
            this.refreshCaptchaLink.TabIndex = 48;
            this.refreshCaptchaLink.TabStop = true;
            this.refreshCaptchaLink.Text = "换一个";
            this.refreshCaptchaLink.VisitedLinkColor = Color.Blue;
            this.refreshCaptchaLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.RefreshCaptchaLink_LinkClicked);
            this.captchaPictureBox.Location = new System.Drawing.Point(227, 111);
            this.captchaPictureBox.Name = "SUaXdpVgMe";
            this.captchaPictureBox.Size = new System.Drawing.Size(100, 37);
            this.captchaPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.captchaPictureBox.TabIndex = 47;
            this.captchaPictureBox.TabStop = false;
            this.captchaPictureBox.Click += new EventHandler(this.CaptchaPictureBox_Click);
            this.captchaTextBox.Location = new System.Drawing.Point(99, 118);
            this.captchaTextBox.Name = "cDUXJNeNJZ";
            this.captchaTextBox.Size = new System.Drawing.Size(122, 21);
            this.captchaTextBox.TabIndex = 46;
            this.captchaLabel.AutoSize = true;
            this.captchaLabel.Location = new System.Drawing.Point(20, 121);
            this.captchaLabel.Name = "fF6XA8SJSn";
            this.captchaLabel.ShowSuffix = true;
            this.captchaLabel.Size = new System.Drawing.Size(74, 14);
            this.captchaLabel.SuffixColor = Color.Red;
            this.captchaLabel.SuffixText = "*";
            this.captchaLabel.TabIndex = 45;
            this.captchaLabel.Text = "验证码识别";
            this.accountLabel.AutoSize = true;
            this.accountLabel.Location = new System.Drawing.Point(20, 35);
            this.accountLabel.Name = "ZcRXPoKheD";
            this.accountLabel.ShowSuffix = true;
            this.accountLabel.Size = new System.Drawing.Size(74, 14);
            this.accountLabel.SuffixColor = Color.Red;
            this.accountLabel.SuffixText = "*";
            this.accountLabel.TabIndex = 44;
            this.accountLabel.Text = "拼多多账号";
            this.accountTextBox.Location = new System.Drawing.Point(99, 32);
            this.accountTextBox.Name = "kXWXilY82S";
            this.accountTextBox.Size = new System.Drawing.Size(215, 21);
            this.accountTextBox.TabIndex = 1;
            this.passwordTextBox.Location = new System.Drawing.Point(99, 78);
            this.passwordTextBox.Name = "RrCXymg5BZ";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(215, 21);
            this.passwordTextBox.TabIndex = 2;
            this.messageLabel.AutoSize = true;
            this.messageLabel.ForeColor = Color.Black;
            this.messageLabel.Location = new System.Drawing.Point(86, 204);
            this.messageLabel.Name = "tEgXiMJst7";
            this.messageLabel.Size = new System.Drawing.Size(0, 14);
            this.messageLabel.TabIndex = 41;
            this.bottomPicture.Dock = DockStyle.Bottom;
            this.bottomPicture.Location = new System.Drawing.Point(0, 160);
            this.bottomPicture.Name = "i07XV3JepS";
            this.bottomPicture.Properties.ShowMenu = false;
            this.bottomPicture.Size = new System.Drawing.Size(370, 1);
            this.bottomPicture.TabIndex = 17;
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(20, 81);
            this.passwordLabel.Name = "LcaXzAvtox";
            this.passwordLabel.ShowSuffix = true;
            this.passwordLabel.Size = new System.Drawing.Size(74, 14);
            this.passwordLabel.SuffixColor = Color.Red;
            this.passwordLabel.SuffixText = "*";
            this.passwordLabel.TabIndex = 2;
            this.passwordLabel.Text = "请求密码";
            this.okButton.Location = new System.Drawing.Point(193, 168);
            this.okButton.Name = "bkgXaRPlcl";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "确定";
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            this.cancelButton.Location = new System.Drawing.Point(279, 167);
            this.cancelButton.Name = "Bt0XcLoNtY";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "取消";
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.browserLoginLink.AutoSize = true;
            this.browserLoginLink.Location = new System.Drawing.Point(12, 172);
            this.browserLoginLink.Name = "Bf6XJieA2E";
            this.browserLoginLink.Size = new System.Drawing.Size(127, 14);
            this.browserLoginLink.TabIndex = 49;
            this.browserLoginLink.TabStop = true;
            this.browserLoginLink.Text = "使用浏览器方式登录";
            this.browserLoginLink.VisitedLinkColor = Color.Blue;
            this.browserLoginLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BrowserLoginLink_LinkClicked);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(373, 195);
            base.Controls.Add(this.browserLoginLink);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.mainGroup);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "pLyXGGFKft";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "编辑/添加Eclair Api帐号";
            ((ISupportInitialize)this.mainGroup).EndInit();
            this.mainGroup.ResumeLayout(false);
            this.mainGroup.PerformLayout();
            ((ISupportInitialize)this.captchaPictureBox).EndInit();
            ((ISupportInitialize)this.bottomPicture.Properties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public bool Turn
        {
            get
            {
                return this.turn;
            }
            set
            {
                this.turn = value;
            }
        }


        public ShopEditForm2()
        {
            this.components = null;
            this.shopEntity = null;
            this.captchaToken = "";
            this.urlQuery = "";
            this.InitializeComponent();
            base.Icon = Renrafen.ToolBox.Tool.ToolServer.ToolBoxIcon;
        }

        private void BindEntity(Renrafen.ToolBox.ViewEntity.ShopViewEntity entity)
        {
            if (entity == null)
            {
                return;
            }


            entity.RelativePropertyToControl("OW8X8DhShh", this.accountTextBox);
            entity.RelativePropertyToControl("jb1XXqXIM6", this.accountTextBox);
        }

        private Renrafen.ToolBox.ViewEntity.ShopViewEntity GetShopEntity()
        {
            if (this.shopEntity == null)
            {
                this.shopEntity = new Renrafen.ToolBox.ViewEntity.ShopViewEntity();
                this.BindEntity(this.shopEntity);
            }
            return this.shopEntity;
        }

        private void SetShopEntity(Renrafen.ToolBox.ViewEntity.ShopViewEntity entity)
        {
            this.shopEntity = entity;
            this.BindEntity(this.shopEntity);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Renrafen.ToolBox.ViewEntity.ShopViewEntity entity = this.CollectShopEntity();
            entity.codeToken = this.captchaToken;
            entity.code = this.captchaTextBox.Text;
            ((ShopPresenters.IShopPresenter)this.Presenter).OnSave(entity);
        }

        public int GetShopLimit(string shopName)
        {
            string limitConfig = "";
            for (int index = 1; !string.IsNullOrEmpty(Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("pdd", "api", "password" + index, "")); index++)
            {
                limitConfig = limitConfig + Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("pdd", "api", "password" + index, "") + @",";
            }
            int limit = 10;
            string[] entries = limitConfig.Split(',');
            foreach (string entry in entries)
            {
                if (!string.IsNullOrEmpty(entry))
                {
                    string[] parts = entry.Split(':');
                    if (parts.Length == 2 && parts[0].Trim() == shopName.Trim())
                    {
                        limit += Renrafen.CommonUtil.DataConvert.ToInt(parts[1]) - 10;
                    }
                }
            }
            return limit;
        }

        private IList<Renrafen.ToolBox.DbEntity.Sys_shop> GetFilteredShops()
        {
            IList<Renrafen.ToolBox.DbEntity.Sys_shop> shops = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShops();



            for (int index = shops.Count - 1; index > -1; index--)
            {
                if (shops[index].Authcode == "lanvorio123456" || shops[index].Sysid == 100 || shops[index].Sysid == 1 || shops[index].Sysid == 18 || shops[index].Sysid == 26)
                {
                    shops.Remove(shops[index]);
                }
            }
            return shops;
        }

        private Renrafen.ToolBox.ViewEntity.ShopViewEntity CollectShopEntity()
        {
            string password = this.passwordTextBox.Text.Trim();
            this.GetShopEntity().ShopName = this.accountTextBox.Text.Trim();
            this.GetShopEntity().Acount = this.accountTextBox.Text.Trim();
            this.GetShopEntity().AuthCode = password;
            this.GetShopEntity().SysId = 26;
            this.GetShopEntity().IsMall = false;
            return this.GetShopEntity();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        public ShopPresenter.IShopPresenter Presenter
        {
            get
            {
                return this.presenter;
            }
            set
            {
                this.presenter = value;
            }
        }

        public bool ShowViewForAddShop()
        {
            this.Turn = false;
            this.accountTextBox.Enabled = true;
            this.accountTextBox.Text = "";
            this.passwordTextBox.Text = "";
            this.SetShopEntity(null);
            this.LoadCaptcha();
            base.ShowDialog();
            if (base.DialogResult == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        private void LoadCaptcha()
        {
            TELBEVEL.getCaptchaCodeRequest request = new TELBEVEL.getCaptchaCodeRequest();
            Random random = new Random();
            request.rd = random.Next(100000, 999999);

            TELBEVEL.getCaptchaCodeResponse response = request.getCaptchaCode();
            if (response != null && response.CaptchaCodeData != null)
            {
                this.captchaToken = response.CaptchaCodeData.token;
                this.captchaPictureBox.Image = this.DecodeCaptchaImage(response.CaptchaCodeData.image.Replace(@"data:image/png;base64,", "").Replace(@"data:image/jpg;base64,", "").Replace(@"data:image/jpeg;base64,", ""));

            }
            else
            {
                Renrafen.CommonUtil.Log.WriteLog("第1次取验证码失败：");
                request = new TELBEVEL.getCaptchaCodeRequest();
                request.rd = random.Next(100000, 999999);
                request.sszgpwd = BuildCaptchaPassword();
                request.renrafenUrl = "https://byd-moment.evvadex.com";
                response = request.getCaptchaCode();
                if (response != null && response.CaptchaCodeData != null)
                {
                    this.captchaToken = response.CaptchaCodeData.token;

                    this.captchaPictureBox.Image = this.DecodeCaptchaImage(response.CaptchaCodeData.image.Replace(@"data:image/png;base64,", "").Replace(@"data:image/jpg;base64,", "").Replace(@"data:image/jpeg;base64,", ""));


                }
                else
                {
                    Renrafen.CommonUtil.Log.WriteLog("第2次取验证码失败,token为:");
                    response = request.getCaptchaCode();
                    if (response != null && response.CaptchaCodeData != null)
                    {
                        this.captchaToken = response.CaptchaCodeData.token;

                        this.captchaPictureBox.Image = this.DecodeCaptchaImage(response.CaptchaCodeData.image.Replace(@"data:image/png;base64,", "").Replace(@"data:image/jpg;base64,", "").Replace(@"data:image/jpeg;base64,", ""));


                    }
                    else
                    {
                        Renrafen.CommonUtil.Log.WriteLog("第3次取验证码失败：" + (response != null ? response.Body : ""));
                    }
                }
            }

        }

        private static string BuildCaptchaPassword()
        {
            string prefix = "lanvorio";
            string dayStartText = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.ToString("yyyy-MM-dd") + " 00:00:00";
            DateTime dayStart = DateTime.Parse(dayStartText);
            TimeSpan elapsed = Renrafen.ToolBox.Tool.ToolServer.Taobao.TaobaoTime.Subtract(dayStart);
            return prefix + elapsed.TotalMinutes;
        }

        protected Bitmap DecodeCaptchaImage(string base64Image)
        {
            try
            {
                //将Base64串转换为字节数组
                byte[] imageBytes = Convert.FromBase64String(base64Image);
                MemoryStream stream = new MemoryStream(imageBytes);
                Bitmap image;
                using (Bitmap source = new Bitmap(stream))
                {
                    image = new Bitmap(source);
                }
                stream.Close();
                return image;
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
                return null;
            }
        }

        public bool ShowViewForEditShop(Renrafen.ToolBox.ViewEntity.ShopViewEntity entity)
        {
            this.Turn = false;
            this.accountTextBox.Enabled = false;
            this.accountTextBox.Text = entity.Acount;
            this.passwordTextBox.Text = entity.AuthCode;
            this.LoadCaptcha();
            this.SetShopEntity(entity);
            base.ShowDialog();
            if (base.DialogResult == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        public void OnSaveFail(Renrafen.ToolBox.ViewEntity.ShopViewEntity entity)
        {
            if (entity == null)
            {
                return;
            }

            Renrafen.ToolBox.Common.ErrInfoShow.ShowError(this.GetShopEntity());
        }

        public void OnSaveSuc()
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void AccountTextBox_Changed(object sender, EventArgs e)
        {
            string account = this.accountTextBox.Text.Trim();
            bool keepText;
            if (this.accountTextBox.Text.Trim().Length > 0
                && (account.IndexOf(this.accountTextBox.Text.Trim(), StringComparison.OrdinalIgnoreCase) != 0
                    || this.accountTextBox.Text.Trim().Length + 1 != account.Length))
            {
                keepText = this.accountTextBox.Text.Trim().IndexOf(account, StringComparison.OrdinalIgnoreCase) != 0
                    || this.accountTextBox.Text.Trim().Length != account.Length + 1;
            }
            else
            {
                keepText = false;
            }
            if (!keepText)
            {
                this.accountTextBox.Text = account;
            }
        }

        private void OpenAfterSalePage(object sender, EventArgs e)
        {
            string url = "http://shop.pinduoduo.com/afterSale.html?" + this.urlQuery;
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void FaqLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            string faqUrl = Renrafen.CommonUtil.AppConfig.GetConfig("pdd", "faqDoubt", "http://coupons.super-coupons.com/backendProduct.html?hiddenType=1#zq_post_buyerDialog");
            if (string.IsNullOrEmpty(faqUrl))
            {
                faqUrl = "http://coupons.super-coupons.com/backendProduct.html?hiddenType=1#zq_post_buyerDialog";
            }
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(faqUrl);
        }

        private void AuthorizeLink_Click(object sender, EventArgs e)
        {
            string authorizeUrl = @"https://api.evvadex.com/api/flash/Authorize.aspx";
            string state = TaobaoAppSettings.RuntimeSettings.PrimaryValue();
            authorizeUrl = Renrafen.CommonUtil.UrlUtil.RemoveParmFromUrl(authorizeUrl, "state");
            authorizeUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(authorizeUrl, "state", state);
            authorizeUrl = @"http://shop.pinduoduo.com/afterSale.html?" + authorizeUrl;
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(authorizeUrl);
        }

        private void CaptchaPictureBox_Click(object sender, EventArgs e)
        {
            this.LoadCaptcha();
        }

        private void RefreshCaptchaLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.LoadCaptcha();
        }

        private void BrowserLoginLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Turn = true;
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }
    }
}
