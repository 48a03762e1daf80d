using System;
using System.Windows.Forms;
using App.LoginForm;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.Properties;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using LoginModels;
using LoginViews;

namespace App.Login.Views
{
    internal class LoginForm2 : XtraForm, ILoginView, IViewBase
    {
        public LoginForm2()
        {
            InitializeComponent();
            _viewEntity = null;
            _bViewLoginSuc = false;
            Icon = ToolServer.ToolBoxIcon;
        }

        public LoginViewEntity ViewEntity
        {
            get => _viewEntity;
            set
            {
                _viewEntity = value;
                _viewEntity.RelativePropertyToControl("LoginPassWord", _txtPassWord);
                _viewEntity.RelativePropertyToControl("LoginAccount", _txtAccount);
            }
        }

        public bool ShowViewUseDialog()
        {
            ShowDialog();
            return _bViewLoginSuc;
        }

        #region IViewBase成员

        public ILoginFormPresenter Presenter { get; set; }

        public void LoginSuc()
        {
            _bViewLoginSuc = true;
            Close();
        }

        public void LoginFail()
        {
            _bViewLoginSuc = false;
            ErrInfoShow.ShowError(ViewEntity);
        }

        public void InitialView()
        {
            _cbSavePass.Checked = ViewEntity.AutoLoginUser();
            if (ViewEntity.AutoLoginUser())
            {
                _txtPassWord.Text = ViewEntity.Password;
                _txtAccount.Text = ViewEntity.LoginAccount;
            }
        }

        #endregion

        private void _ButtonSEventHandler(object e, EventArgs o) //必选
        {
            _PrepareDataSource();
            Presenter.OnLogin();
        }


        private void _TextBoxSEventHandler(object e, KeyEventArgs o) //必选
        {
            if (o.KeyCode == Keys.Enter)
            {
                _PrepareDataSource();
                Presenter.OnLogin();
            }
        }

        private void _PrepareDataSource()
        {
            ViewEntity.Password = _txtPassWord.Text.Trim();
            ViewEntity.IsAutoLoginUser(_cbSavePass.Checked);
            ViewEntity.LoginAccount = _txtAccount.Text.Trim();
            ViewEntity.SetLoginState(LoginState.Ready);
        }

        private void _PrepareInitialUI(object sender, EventArgs e)
        {
        }

        private void _MeEventHandler(object sender, EventArgs e)
        {
            if (_txtPassWord.Text.Length > 0)
                _Login.Focus();
            else
                _txtPassWord.Focus();
        }

        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            Presenter.OnWebSite();
        }

        private void _wwfe_UZWFW_PannelIsFold_EventHandler(object sender, EventArgs e)
        {
        }

        private void _PannelCheckedEventHandler(object sender, EventArgs e)
        {
        }

        private void _wwfe_wwLinkLabel_LinkNoteForgotLink_EventHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Presenter.OnWebSite();
        }


        private void _OnClickBuyLinkHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sUrl = "http://shop.example/service/buy-key";
            UrlUtil.OpenUrlUseDefaultBrowser(sUrl);
        }

        private void _panelControl1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void LinkClickedBuySoft(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://shop.example/item/tool";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "http://download.example/controls";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }


        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LoginForm2));
            _cbSavePass = new CheckEdit();
            _txtPassWord = new TextEdit();
            _lType1 = new LabelControl();
            _Login = new SimpleButton();
            groupControl1 = new GroupControl();
            linkLabel4 = new LabelControl();
            linkLabel3 = new System.Windows.Forms.LinkLabel();
            _labWebSite = new System.Windows.Forms.LinkLabel();
            linkLabel5 = new System.Windows.Forms.LinkLabel();
            _txtAccount = new TextEdit();
            _lType = new LabelControl();
            LoginPannel = new PictureEdit();
            pictureEdit2 = new PictureEdit();
            labelControl1 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize) _cbSavePass.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) _txtPassWord.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) _txtAccount.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) LoginPannel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) pictureEdit2.Properties).BeginInit();
            SuspendLayout();
            // 
            // _cbSavePass
            // 
            _cbSavePass.Location = new System.Drawing.Point(104, 68);
            _cbSavePass.Name = "_cbSavePass";
            _cbSavePass.Properties.Caption = "记住密码";
            _cbSavePass.Size = new System.Drawing.Size(74, 19);
            _cbSavePass.TabIndex = 3;
            _cbSavePass.CheckedChanged += _PannelCheckedEventHandler;
            // 
            // _txtPassWord
            // 
            _txtPassWord.Location = new System.Drawing.Point(106, 43);
            _txtPassWord.Name = "_txtPassWord";
            _txtPassWord.Properties.PasswordChar = '*';
            _txtPassWord.Size = new System.Drawing.Size(163, 21);
            _txtPassWord.TabIndex = 2;
            _txtPassWord.ToolTip = "如果需要更新密码，请点击【官方网站】重新获取。";
            _txtPassWord.KeyDown += _TextBoxSEventHandler;
            // 
            // _lType1
            // 
            _lType1.Location = new System.Drawing.Point(52, 46);
            _lType1.Name = "_lType1";
            _lType1.Size = new System.Drawing.Size(48, 14);
            _lType1.TabIndex = 3;
            _lType1.Text = "通信密钥:";
            // 
            // _Login
            // 
            _Login.Location = new System.Drawing.Point(106, 90);
            _Login.Name = "_Login";
            _Login.Size = new System.Drawing.Size(163, 25);
            _Login.TabIndex = 4;
            _Login.Text = "确定";
            _Login.Click += _ButtonSEventHandler;
            // 
            // groupControl1
            // 
            groupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            groupControl1.Appearance.Options.UseBackColor = true;
            groupControl1.BorderStyle = BorderStyles.NoBorder;
            groupControl1.Controls.Add(linkLabel4);
            groupControl1.Controls.Add(linkLabel3);
            groupControl1.Controls.Add(_labWebSite);
            groupControl1.Controls.Add(linkLabel5);
            groupControl1.Controls.Add(_txtAccount);
            groupControl1.Controls.Add(_lType);
            groupControl1.Controls.Add(LoginPannel);
            groupControl1.Controls.Add(_cbSavePass);
            groupControl1.Controls.Add(_Login);
            groupControl1.Controls.Add(_txtPassWord);
            groupControl1.Controls.Add(_lType1);
            groupControl1.Location = new System.Drawing.Point(4, 71);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            groupControl1.Size = new System.Drawing.Size(387, 163);
            groupControl1.TabIndex = 1;
            groupControl1.Paint += _panelControl1_Paint;
            // 
            // linkLabel4
            // 
            linkLabel4.Location = new System.Drawing.Point(221, 127);
            linkLabel4.Name = "linkLabel4";
            linkLabel4.Size = new System.Drawing.Size(48, 14);
            linkLabel4.TabIndex = 17;
            linkLabel4.Text = "服务费:";
            // 
            // linkLabel3
            // 
            linkLabel3.AutoSize = true;
            linkLabel3.Location = new System.Drawing.Point(275, 127);
            linkLabel3.Name = "linkLabel3";
            linkLabel3.Size = new System.Drawing.Size(55, 14);
            linkLabel3.TabIndex = 16;
            linkLabel3.TabStop = true;
            linkLabel3.Text = "咨询购买>>";
            linkLabel3.LinkClicked += LinkClickedBuySoft;
            // 
            // _labWebSite
            // 
            _labWebSite.AutoSize = true;
            _labWebSite.Location = new System.Drawing.Point(275, 17);
            _labWebSite.Name = "_labWebSite";
            _labWebSite.Size = new System.Drawing.Size(55, 14);
            _labWebSite.TabIndex = 5;
            _labWebSite.TabStop = true;
            _labWebSite.Text = "购买密钥>>";
            _labWebSite.LinkClicked += _OnClickBuyLinkHandler;
            // 
            // linkLabel5
            // 
            linkLabel5.AutoSize = true;
            linkLabel5.Location = new System.Drawing.Point(275, 46);
            linkLabel5.Name = "linkLabel5";
            linkLabel5.Size = new System.Drawing.Size(55, 14);
            linkLabel5.TabIndex = 13;
            linkLabel5.TabStop = true;
            linkLabel5.Text = "控件下载>>";
            linkLabel5.LinkClicked += linkLabel5_LinkClicked;
            // 
            // _txtAccount
            // 
            _txtAccount.Location = new System.Drawing.Point(106, 14);
            _txtAccount.Name = "_txtAccount";
            _txtAccount.Size = new System.Drawing.Size(163, 21);
            _txtAccount.TabIndex = 1;
            _txtAccount.ToolTip = "帐号是通过向管理员购买或者免费申请获取的，请不要和拼多多平台的账号混淆。";
            // 
            // _lType
            // 
            _lType.Location = new System.Drawing.Point(52, 17);
            _lType.Name = "_lType";
            _lType.Size = new System.Drawing.Size(48, 14);
            _lType.TabIndex = 11;
            _lType.Text = "工具帐号:";
            // 
            // LoginPannel
            // 
            LoginPannel.Dock = DockStyle.Bottom;
            LoginPannel.Location = new System.Drawing.Point(0, 162);
            LoginPannel.Name = "LoginPannel";
            LoginPannel.Properties.ShowMenu = false;
            LoginPannel.Size = new System.Drawing.Size(387, 1);
            LoginPannel.TabIndex = 9;
            // 
            // pictureEdit2
            // 
            pictureEdit2.EditValue = Resources.PDDZhuli;
            pictureEdit2.Location = new System.Drawing.Point(21, 13);
            pictureEdit2.Margin = new Padding(0);
            pictureEdit2.Name = "pictureEdit2";
            pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit2.Properties.BorderStyle = BorderStyles.NoBorder;
            pictureEdit2.Properties.ShowMenu = false;
            pictureEdit2.Size = new System.Drawing.Size(348, 60);
            pictureEdit2.TabIndex = 0;
            pictureEdit2.Click += pictureEdit1_Click;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelControl1.Location = new System.Drawing.Point(37, 238);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(312, 14);
            labelControl1.TabIndex = 11;
            labelControl1.Text = "软件初始化过程需要12s，请耐心等待";
            // 
            // LoginView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(393, 267);
            Controls.Add(labelControl1);
            Controls.Add(groupControl1);
            Controls.Add(pictureEdit2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginView";
            Padding = new Padding(3);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "官方网站-登录";
            Load += _MeEventHandler;
            VisibleChanged += _PrepareInitialUI;
            ((System.ComponentModel.ISupportInitialize) _cbSavePass.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) _txtPassWord.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) _txtAccount.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) LoginPannel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize) pictureEdit2.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private LoginViewEntity _viewEntity;
        private System.ComponentModel.IContainer components;
        private PictureEdit pictureEdit2;
        private TextEdit _txtAccount;
        private LabelControl _lType;
        private CheckEdit _cbSavePass;
        private SimpleButton _Login;
        private GroupControl groupControl1;
        private PictureEdit LoginPannel;
        private TextEdit _txtPassWord;
        private LabelControl _lType1;
        private LinkLabel _labWebSite;
        private LinkLabel linkLabel5;
        private LinkLabel linkLabel3;
        private LabelControl linkLabel4;
        private LabelControl labelControl1;
        private bool _bViewLoginSuc;
    }
}
