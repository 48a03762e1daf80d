using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopEditViews;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Controls;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Tool;

namespace TaobaoShopAuthorization
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    /// <summary>
    /// 添加店铺窗口
    /// </summary>
    internal class ShopEditForm2 : XtraForm, ShopEditViews.IShopEditView, IViewBase
    {
        private ShopViewEntity p_ViewEntity = null;      //界面绑定的数据实体
        string _shopurl = "";
        bool _isvideoshop = false;
        //添加店铺窗口
        public ShopEditForm2()
        {
            p_ViewEntity = null;
            //字符串加密
            _shopurl = Renrafen.ToolBox.Model.CommonDataInfo.p_CypherHelper.Decrypt("vo6Yf0+hKMVyuZTTaf1BTw8XQXvWiTxK0twAQBfHWjab4yRPyT0zwA==");
            _isvideoshop = false;
            InitializeComponent();
            base.Icon = ToolServer.ToolBoxIcon;

            //判断当前淘宝店铺类型-true:视频店铺
            _isvideoshop = DataConvert.ToBoolean(ToolServer.ConfigData.GetSysConfig("TaobaoShop", "TaobaoShopType", "IsVideoShop", ""));
        }

        #region UI相关绑定

        private void RelativeControlToViewEntity(ShopViewEntity e)
        {
            if (e == null)
            {
                return;
            }
            //将属性名与控件关联。                
            e.RelativePropertyToControl("Acount", this.txtAcount);
            e.RelativePropertyToControl("AuthCode", this.txtAuthCode);
            e.RelativePropertyToControl("ShopName", this.txtShopName);
        }

        private ShopViewEntity ViewEntity
        {
            get
            {
                if (p_ViewEntity == null)
                {
                    p_ViewEntity = new ShopViewEntity();
                    RelativeControlToViewEntity(p_ViewEntity);
                }
                return p_ViewEntity;
            }
            set
            {
                p_ViewEntity = value;
                RelativeControlToViewEntity(p_ViewEntity);
            }
        }

        public IAddShopHandler Presenter { get; set; }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string e_Msg = "";
            ShopViewEntity entity = GetViewEntityFromView(out e_Msg);
            if (!string.IsNullOrEmpty(e_Msg))
            {
                MessageBox.Show(e_Msg);
                return;
            }
            ((ShopPresenters.IShopPresenter)Presenter).OnSave(entity);
        }

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns>错误信息</returns>
        private ShopViewEntity GetViewEntityFromView(out string e_Msg)
        {
            e_Msg = "";
            string authCode = txtAuthCode.Text.Trim();

            //授权密钥可能进来是base16编码的，先判断然后转码
            if (authCode.StartsWith("!?base16"))
            {
                authCode = authCode.Substring("!?base16".Length);
                authCode = Base16.FromBase16(authCode);
                authCode = authCode.Replace(_shopurl, "");
                txtAuthCode.Text = authCode;
            }

            //另一种授权码的处理，将所有的都消掉，只是去授权码
            authCode = authCode.Replace("taobao:tbopen=", "")
                .Replace("taobaoapp:tbopen=", "")
                .Replace("taobao:top_session=", "")
                .Replace("tbopen_expires_in=", "")
                .Replace("tbopen_r2_expires_in=", "");

            var authCodes = authCode.Split(',');

            //视频客户端授权码
            if (authCode.IndexOf("(tbopen") >= 0)
            {
                foreach (var item in authCodes)
                {
                    var itemArr = item.Split(':');
                    var key = itemArr[0].Trim();
                    var value = itemArr.Length > 1 ? itemArr[1].Trim() : "";

                    if (key.Equals("(tbopen"))//用户授权码
                    {
                        value = System.Web.HttpUtility.UrlDecode(value, Encoding.UTF8);
                        authCode = value;
                        break;
                    }
                }
                ViewEntity.HasExpiryInfo = true; //于是video客户端的授权码将会有到期时间
            }
            else
            {
                ViewEntity.HasExpiryInfo = false;
            }

            #region 授权码中到期时间的解析

            //如果授权码带有刷新码，将从授权码中取得到期时间和用户编号
            string tbopen_expires_in = string.Empty;
            string tbopen_r2_expires_in = string.Empty;
            string tbopen_refresh_token = string.Empty;
            string tbopen_top_session = string.Empty;
            string tbopen_user_id = string.Empty;

            string authCode2 = txtAuthCode.Text.Trim();
            if ((!string.IsNullOrEmpty(authCode)) && authCode2.IndexOf("(tbopen_refresh_token") >= 0)
            {
                tbopen_refresh_token = "";
                tbopen_expires_in = "";
                tbopen_r2_expires_in = "";
                tbopen_top_session = "";
                tbopen_user_id = "";

                foreach (var item in authCodes)
                {
                    var itemArr = item.Split(':');
                    var key = itemArr[0].Trim();
                    var value = itemArr.Length > 1 ? itemArr[1].Trim() : "";

                    if (key.Equals("(tbopen_refresh_token"))//用户刷新码
                    {
                        value = System.Web.HttpUtility.UrlDecode(value, Encoding.UTF8);
                        tbopen_refresh_token = value;
                    }
                    else if (key.Equals("(tbopen_top_session"))//用户SessionKey
                    {
                        value = System.Web.HttpUtility.UrlDecode(value, Encoding.UTF8);
                        tbopen_top_session = value;
                    }
                    else if (key.Equals("(tbopen_expires_in"))
                    {
                        value = System.Web.HttpUtility.UrlDecode(value, Encoding.UTF8);
                        tbopen_expires_in = value;
                    }
                    else if (key.Equals("(tbopen_r2_expires_in"))
                    {
                        value = System.Web.HttpUtility.UrlDecode(value, Encoding.UTF8);
                        tbopen_r2_expires_in = value;
                    }
                    else if (key.Equals("(tbopen_user_id"))
                    {
                        value = System.Web.HttpUtility.UrlDecode(value, Encoding.UTF8);
                        tbopen_user_id = value;
                    }
                }
            }

            #endregion

            ViewEntity.ShopName = txtShopName.Text.Trim();
            ViewEntity.Acount = txtAcount.Text.Trim();
            ViewEntity.AuthCode = authCode;
            ViewEntity.UserId = DataConvert.ToLong(tbopen_user_id);

            if (!string.IsNullOrEmpty(tbopen_expires_in))
            {
                ViewEntity.W2_expires_in = ToolServer.Taobao.TaobaoTime.AddSeconds(DataConvert.ToDouble(tbopen_expires_in));
            }
            if (!string.IsNullOrEmpty(tbopen_r2_expires_in))
            {
                ViewEntity.R2_expires_in = ToolServer.Taobao.TaobaoTime.AddSeconds(DataConvert.ToDouble(tbopen_r2_expires_in));
            }
            ViewEntity.SysId = 1;
            ViewEntity.AppKey = TaobaoAppSettings.RuntimeSettings.PrimaryValue();
            ViewEntity.AppSecret = "**************";
            return ViewEntity;
        }

        //取消保存
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        #region 表单显示方式
        /// <summary>
        /// 用于在新增的状态。
        /// </summary>
        public bool ShowViewForAddShop()
        {
            //设置界面可编辑
            txtAcount.Enabled = true;
            txtAcount.Text = "";
            txtAuthCode.Text = "";
            txtShopName.Text = "";
            ViewEntity = null;
            //注意：未来如果数据直接与控件关联，
            //如果客户取消保存，则对应的数据需要还原！
            ShowDialog();
            if (this.DialogResult == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 用于在修改的状态。
        /// </summary>
        public bool ShowViewForEditShop(ShopViewEntity e)
        {
            //设置界面不可编辑
            txtAcount.Enabled = false;
            txtAcount.Text = e.Acount;
            txtAuthCode.Text = e.AuthCode;
            txtShopName.Text = e.ShopName;
            ViewEntity = e;
            //注意：未来如果数据直接与控件关联，
            //如果客户取消保存，则对应的数据需要还原！
            ShowDialog();
            if (this.DialogResult == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void OnSaveSuc()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public void OnSaveFail(ShopViewEntity e_ViewEntity)
        {
            if (e_ViewEntity == null)
            {
                return;
            }
            ErrInfoShow.ShowError(ViewEntity);
        }
        #endregion
        #endregion

        private void txtAcount_EditValueChanged(object sender, EventArgs e)
        {
            string textAcount = txtAcount.Text.Trim();
            string shopName = txtShopName.Text.Trim();
            if (shopName.Length == 0
                || (textAcount.IndexOf(shopName, StringComparison.OrdinalIgnoreCase) == 0 && shopName.Length + 1 == textAcount.Length)
                || (shopName.IndexOf(textAcount, StringComparison.OrdinalIgnoreCase) == 0 && shopName.Length == textAcount.Length + 1))
            {
                txtShopName.Text = textAcount;
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn3_Click(object sender, EventArgs e)
        {
            txtAuthCode.Text = "";
            string s = null;
            try
            {
                s = Clipboard.GetText();//可能出现类型不匹配异常
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(s))
            {
                txtAuthCode.Text = s;
            }
            else
            {
                MessageBox.Show("请在粘贴板中放置你的授权URL");
            }
        }

        private void llblApplyAuth_Click(object sender, EventArgs e)
        {
            var url = TaobaoAppSettings.TaobaoSetting.PreInstallAuthUrl + TaobaoAppSettings.RuntimeSettings.PrimaryValue() + "&redirect_uri=" + _shopurl;
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void lnkContactService_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string url = AppConfig.GetConfig("ContactInfo", "ServiceURL", Renrafen.ToolBox.Model.CommonDataInfo.p_CypherHelper.Decrypt("VxmsL/lf/kWWAvOMckDZ1w=="));
            if (string.IsNullOrEmpty(url))
            {
                url = "https://www.toolbox.example/";
            }
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void btnContectService_Click(object sender, EventArgs e)
        {
            var appKey = TaobaoAppSettings.RuntimeSettings.PrimaryValue();
            var url = $"https://kf.taobao.com/getcustomerservice.htm?siteId=cntaobao&sellNick={appKey}&type=taobao";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void linkContectService_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            var appKey = TaobaoAppSettings.RuntimeSettings.PrimaryValue();
            var url = $"https://kf.taobao.com/getcustomerservice.htm?siteId=cntaobao&sellNick={appKey}&type=taobao";
            Clipboard.SetDataObject(url);
            DevExpress.XtraEditors.XtraMessageBox.Show("复制成功，快去浏览器粘贴使用吧");
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtAcount = new DevExpress.XtraEditors.TextEdit();
            this.txtShopName = new DevExpress.XtraEditors.TextEdit();
            this.lblShopNameTip = new DevExpress.XtraEditors.LabelControl();
            this.lnkContactService = new System.Windows.Forms.LinkLabel();
            this.grpShop = new DevExpress.XtraEditors.GroupControl();
            this.linkContectService = new System.Windows.Forms.LinkLabel();
            this.lblPasteTip = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.btnApplyAuth = new DevExpress.XtraEditors.SimpleButton();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.lblAcountTip = new DevExpress.XtraEditors.LabelControl();
            this.btn3 = new DevExpress.XtraEditors.SimpleButton();
            this.txtAuthCode = new System.Windows.Forms.TextBox();
            this.btnContectService = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picLine = new DevExpress.XtraEditors.PictureEdit();
            this.lblAuthCode = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.lblAcount = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.lblShopName = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpShop)).BeginInit();
            this.grpShop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAcount
            // 
            this.txtAcount.Location = new System.Drawing.Point(81, 14);
            this.txtAcount.Name = "txtAcount";
            this.txtAcount.Size = new System.Drawing.Size(215, 21);
            this.txtAcount.TabIndex = 1;
            this.txtAcount.EditValueChanged += new System.EventHandler(this.txtAcount_EditValueChanged);
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(82, 44);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(214, 21);
            this.txtShopName.TabIndex = 2;
            // 
            // lblShopNameTip
            // 
            this.lblShopNameTip.Location = new System.Drawing.Point(305, 46);
            this.lblShopNameTip.Name = "lblShopNameTip";
            this.lblShopNameTip.Size = new System.Drawing.Size(86, 14);
            this.lblShopNameTip.TabIndex = 5;
            this.lblShopNameTip.Text = "可自定义店铺名称";
            // 
            // lnkContactService
            // 
            this.lnkContactService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkContactService.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.lnkContactService.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkContactService.Location = new System.Drawing.Point(296, 178);
            this.lnkContactService.Name = "lnkContactService";
            this.lnkContactService.Size = new System.Drawing.Size(125, 16);
            this.lnkContactService.TabIndex = 6;
            this.lnkContactService.TabStop = true;
            this.lnkContactService.Text = "联系我们";
            this.lnkContactService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkContactService_LinkClicked);
            // 
            // grpShop
            // 
            this.grpShop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpShop.Controls.Add(this.linkContectService);
            this.grpShop.Controls.Add(this.lblPasteTip);
            this.grpShop.Controls.Add(this.lblStep2);
            this.grpShop.Controls.Add(this.btnApplyAuth);
            this.grpShop.Controls.Add(this.lblStep1);
            this.grpShop.Controls.Add(this.lblAcountTip);
            this.grpShop.Controls.Add(this.btn3);
            this.grpShop.Controls.Add(this.txtAuthCode);
            this.grpShop.Controls.Add(this.btnContectService);
            this.grpShop.Controls.Add(this.lblMessage);
            this.grpShop.Controls.Add(this.picLine);
            this.grpShop.Controls.Add(this.lblAuthCode);
            this.grpShop.Controls.Add(this.lnkContactService);
            this.grpShop.Controls.Add(this.lblAcount);
            this.grpShop.Controls.Add(this.lblShopName);
            this.grpShop.Controls.Add(this.txtAcount);
            this.grpShop.Controls.Add(this.txtShopName);
            this.grpShop.Controls.Add(this.lblShopNameTip);
            this.grpShop.Location = new System.Drawing.Point(2, 0);
            this.grpShop.Name = "grpShop";
            this.grpShop.Size = new System.Drawing.Size(438, 233);
            this.grpShop.TabIndex = 11;
            // 
            // linkContectService
            // 
            this.linkContectService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkContectService.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline);
            this.linkContectService.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.linkContectService.Location = new System.Drawing.Point(383, 178);
            this.linkContectService.Name = "linkContectService";
            this.linkContectService.Size = new System.Drawing.Size(55, 16);
            this.linkContectService.TabIndex = 98;
            this.linkContectService.TabStop = true;
            this.linkContectService.Text = "复制链接";
            this.linkContectService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkContectService_LinkClicked);
            // 
            // lblPasteTip
            // 
            this.lblPasteTip.AutoSize = true;
            this.lblPasteTip.Location = new System.Drawing.Point(88, 204);
            this.lblPasteTip.Name = "lblPasteTip";
            this.lblPasteTip.Size = new System.Drawing.Size(102, 14);
            this.lblPasteTip.TabIndex = 58;
            this.lblPasteTip.Text = "复制授权码后点击";
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(304, 135);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(102, 14);
            this.lblStep2.TabIndex = 57;
            this.lblStep2.Text = "授权遇到问题时：";
            // 
            // btnApplyAuth
            // 
            this.btnApplyAuth.Location = new System.Drawing.Point(307, 94);
            this.btnApplyAuth.Name = "btnApplyAuth";
            this.btnApplyAuth.Size = new System.Drawing.Size(108, 23);
            this.btnApplyAuth.TabIndex = 4;
            this.btnApplyAuth.Text = "申请授权";
            this.btnApplyAuth.Click += new System.EventHandler(this.llblApplyAuth_Click);
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(304, 77);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(102, 14);
            this.lblStep1.TabIndex = 55;
            this.lblStep1.Text = "第一步：申请授权";
            // 
            // lblAcountTip
            // 
            this.lblAcountTip.Location = new System.Drawing.Point(305, 16);
            this.lblAcountTip.Name = "lblAcountTip";
            this.lblAcountTip.Size = new System.Drawing.Size(125, 14);
            this.lblAcountTip.TabIndex = 54;
            this.lblAcountTip.Text = "请填写店铺主账号";
            // 
            // btn3
            // 
            this.btn3.Location = new System.Drawing.Point(196, 200);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(108, 23);
            this.btn3.TabIndex = 7;
            this.btn3.Text = "粘贴授权码";
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.Location = new System.Drawing.Point(81, 74);
            this.txtAuthCode.Multiline = true;
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.PasswordChar = '*';
            this.txtAuthCode.Size = new System.Drawing.Size(215, 120);
            this.txtAuthCode.TabIndex = 3;
            // 
            // btnContectService
            // 
            this.btnContectService.Location = new System.Drawing.Point(307, 152);
            this.btnContectService.Name = "btnContectService";
            this.btnContectService.Size = new System.Drawing.Size(108, 23);
            this.btnContectService.TabIndex = 5;
            this.btnContectService.Text = "联系客服";
            this.btnContectService.Click += new System.EventHandler(this.btnContectService_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(82, 204);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 14);
            this.lblMessage.TabIndex = 41;
            // 
            // picLine
            // 
            this.picLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picLine.Location = new System.Drawing.Point(0, 232);
            this.picLine.Name = "picLine";
            this.picLine.Properties.ShowMenu = false;
            this.picLine.Size = new System.Drawing.Size(438, 1);
            this.picLine.TabIndex = 17;
            // 
            // lblAuthCode
            // 
            this.lblAuthCode.AutoSize = true;
            this.lblAuthCode.Location = new System.Drawing.Point(28, 78);
            this.lblAuthCode.Name = "lblAuthCode";
            this.lblAuthCode.ShowSuffix = true;
            this.lblAuthCode.Size = new System.Drawing.Size(50, 14);
            this.lblAuthCode.SuffixColor = System.Drawing.Color.Red;
            this.lblAuthCode.SuffixText = "*";
            this.lblAuthCode.TabIndex = 11;
            this.lblAuthCode.Text = "授权码：";
            // 
            // lblAcount
            // 
            this.lblAcount.AutoSize = true;
            this.lblAcount.Location = new System.Drawing.Point(3, 17);
            this.lblAcount.Name = "lblAcount";
            this.lblAcount.ShowSuffix = true;
            this.lblAcount.Size = new System.Drawing.Size(74, 14);
            this.lblAcount.SuffixColor = System.Drawing.Color.Red;
            this.lblAcount.SuffixText = "*";
            this.lblAcount.TabIndex = 1;
            this.lblAcount.Text = "店铺主账号：";
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.Location = new System.Drawing.Point(16, 47);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.ShowSuffix = true;
            this.lblShopName.Size = new System.Drawing.Size(62, 14);
            this.lblShopName.SuffixColor = System.Drawing.Color.Red;
            this.lblShopName.SuffixText = "*";
            this.lblShopName.TabIndex = 2;
            this.lblShopName.Text = "店铺名称：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(261, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(347, 239);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ShopEditForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 270);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpShop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 298);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 298);
            this.Name = "ShopEditForm2";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加店铺";
            ((System.ComponentModel.ISupportInitialize)(this.txtAcount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShopName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpShop)).EndInit();
            this.grpShop.ResumeLayout(false);
            this.grpShop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLine.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private RenrafenLabel lblAcount;
        private RenrafenLabel lblShopName;
        private DevExpress.XtraEditors.TextEdit txtAcount;
        private DevExpress.XtraEditors.TextEdit txtShopName;
        private DevExpress.XtraEditors.LabelControl lblShopNameTip;
        private System.Windows.Forms.LinkLabel lnkContactService;
        private DevExpress.XtraEditors.GroupControl grpShop;
        private RenrafenLabel lblAuthCode;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PictureEdit picLine;
        private System.Windows.Forms.Label lblMessage;
        private DevExpress.XtraEditors.SimpleButton btnContectService;
        private System.Windows.Forms.TextBox txtAuthCode;
        private DevExpress.XtraEditors.SimpleButton btn3;
        private DevExpress.XtraEditors.LabelControl lblAcountTip;
        private DevExpress.XtraEditors.SimpleButton btnApplyAuth;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblPasteTip;
        private System.Windows.Forms.LinkLabel linkContectService;

        #endregion
    }
}
