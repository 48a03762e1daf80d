namespace ShopBinding
{
    partial class ShopEditForm2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnContinueAuthorization = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.llblCptchaCopyTo = new DevExpress.XtraEditors.SimpleButton();
            this.txtAccessToken = new System.Windows.Forms.TextBox();
            this.btnAuthorize = new DevExpress.XtraEditors.SimpleButton();
            this.btnNO = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lblPasteTip = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.LinkLabel();
            this.capcha = new System.Windows.Forms.PictureBox();
            this.txtCaptcha = new System.Windows.Forms.TextBox();
            this.eLabel4 = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.txtAuthCode = new System.Windows.Forms.TextBox();
            this.eLabel1 = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.LinkLabel();
            this.eLabel3 = new System.Windows.Forms.LinkLabel();
            this.label3 = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.label17 = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.lblShopName = new Renrafen.ToolBox.Controls.RenrafenLabel();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtShopName = new System.Windows.Forms.TextBox();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.lblTip = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.capcha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnContinueAuthorization
            // 
            this.btnContinueAuthorization.Location = new System.Drawing.Point(274, 289);
            this.btnContinueAuthorization.Name = "btnContinueAuthorization";
            this.btnContinueAuthorization.Size = new System.Drawing.Size(75, 23);
            this.btnContinueAuthorization.TabIndex = 12;
            this.btnContinueAuthorization.Text = "确认授权";
            this.btnContinueAuthorization.Click += new System.EventHandler(this.continueAuthorization_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(309, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 14);
            this.label2.TabIndex = 54;
            this.label2.Text = "看不清？点击刷新";
            // 
            // llblCptchaCopyTo
            // 
            this.llblCptchaCopyTo.Location = new System.Drawing.Point(305, 207);
            this.llblCptchaCopyTo.Name = "llblCptchaCopyTo";
            this.llblCptchaCopyTo.Size = new System.Drawing.Size(108, 23);
            this.llblCptchaCopyTo.TabIndex = 7;
            this.llblCptchaCopyTo.Text = "粘贴授权码";
            this.llblCptchaCopyTo.Click += new System.EventHandler(this.llblCptchaCopyTo_Click);
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Location = new System.Drawing.Point(84, 129);
            this.txtAccessToken.Multiline = true;
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.PasswordChar = '*';
            this.txtAccessToken.Size = new System.Drawing.Size(215, 101);
            this.txtAccessToken.TabIndex = 3;
            // 
            // btnAuthorize
            // 
            this.btnAuthorize.Location = new System.Drawing.Point(305, 143);
            this.btnAuthorize.Name = "btnAuthorize";
            this.btnAuthorize.Size = new System.Drawing.Size(108, 23);
            this.btnAuthorize.TabIndex = 5;
            this.btnAuthorize.Text = "授权";
            this.btnAuthorize.Click += new System.EventHandler(this.label11_Click);
            // 
            // btnNO
            // 
            this.btnNO.Location = new System.Drawing.Point(370, 289);
            this.btnNO.Name = "btnNO";
            this.btnNO.Size = new System.Drawing.Size(75, 23);
            this.btnNO.TabIndex = 13;
            this.btnNO.Text = "取消";
            this.btnNO.Click += new System.EventHandler(this.btnNO_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblTip);
            this.panelControl2.Controls.Add(this.lblPasteTip);
            this.panelControl2.Controls.Add(this.label19);
            this.panelControl2.Controls.Add(this.capcha);
            this.panelControl2.Controls.Add(this.txtCaptcha);
            this.panelControl2.Controls.Add(this.eLabel4);
            this.panelControl2.Controls.Add(this.txtAuthCode);
            this.panelControl2.Controls.Add(this.eLabel1);
            this.panelControl2.Controls.Add(this.label16);
            this.panelControl2.Controls.Add(this.label15);
            this.panelControl2.Controls.Add(this.txtAccessToken);
            this.panelControl2.Controls.Add(this.eLabel3);
            this.panelControl2.Controls.Add(this.label3);
            this.panelControl2.Controls.Add(this.btnAuthorize);
            this.panelControl2.Controls.Add(this.llblCptchaCopyTo);
            this.panelControl2.Controls.Add(this.label2);
            this.panelControl2.Controls.Add(this.pictureEdit2);
            this.panelControl2.Controls.Add(this.label17);
            this.panelControl2.Controls.Add(this.lblShopName);
            this.panelControl2.Controls.Add(this.txtUserName);
            this.panelControl2.Controls.Add(this.txtShopName);
            this.panelControl2.Controls.Add(this.label18);
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(461, 283);
            this.panelControl2.TabIndex = 14;
            // 
            // lblPasteTip
            // 
            this.lblPasteTip.AutoSize = true;
            this.lblPasteTip.Location = new System.Drawing.Point(306, 190);
            this.lblPasteTip.Name = "lblPasteTip";
            this.lblPasteTip.Size = new System.Drawing.Size(102, 14);
            this.lblPasteTip.TabIndex = 103;
            this.lblPasteTip.Text = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(305, 248);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 14);
            this.label19.TabIndex = 102;
            this.label19.TabStop = true;
            this.label19.Text = "看不清？点击刷新";
            this.label19.VisitedLinkColor = System.Drawing.Color.Blue;
            this.label19.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label2_LinkClicked);
            // 
            // capcha
            // 
            this.capcha.Location = new System.Drawing.Point(183, 237);
            this.capcha.Name = "capcha";
            this.capcha.Size = new System.Drawing.Size(116, 38);
            this.capcha.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.capcha.TabIndex = 101;
            this.capcha.TabStop = false;
            this.capcha.Click += new System.EventHandler(this.capcha_Click);
            // 
            // txtCaptcha
            // 
            this.txtCaptcha.Location = new System.Drawing.Point(85, 245);
            this.txtCaptcha.Name = "txtCaptcha";
            this.txtCaptcha.Size = new System.Drawing.Size(92, 21);
            this.txtCaptcha.TabIndex = 100;
            // 
            // eLabel4
            // 
            this.eLabel4.AutoSize = true;
            this.eLabel4.Location = new System.Drawing.Point(8, 248);
            this.eLabel4.Name = "eLabel4";
            this.eLabel4.ShowSuffix = true;
            this.eLabel4.Size = new System.Drawing.Size(74, 14);
            this.eLabel4.SuffixColor = System.Drawing.Color.Red;
            this.eLabel4.SuffixText = "*";
            this.eLabel4.TabIndex = 99;
            this.eLabel4.Text = "验 证 码：";
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.Location = new System.Drawing.Point(85, 99);
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.PasswordChar = '*';
            this.txtAuthCode.Size = new System.Drawing.Size(214, 21);
            this.txtAuthCode.TabIndex = 98;
            // 
            // eLabel1
            // 
            this.eLabel1.AutoSize = true;
            this.eLabel1.Location = new System.Drawing.Point(8, 102);
            this.eLabel1.Name = "eLabel1";
            this.eLabel1.ShowSuffix = true;
            this.eLabel1.Size = new System.Drawing.Size(74, 14);
            this.eLabel1.SuffixColor = System.Drawing.Color.Red;
            this.eLabel1.SuffixText = "*";
            this.eLabel1.TabIndex = 97;
            this.eLabel1.Text = "授权标志值：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(306, 125);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 14);
            this.label16.TabIndex = 94;
            this.label16.Text = "点此复制";
            // 
            // label15
            // 
            this.label15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label15.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Underline);
            this.label15.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.label15.Location = new System.Drawing.Point(393, 169);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 21);
            this.label15.TabIndex = 93;
            this.label15.TabStop = true;
            this.label15.Text = "复制链接";
            this.label15.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // eLabel3
            // 
            this.eLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eLabel3.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Underline);
            this.eLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.eLabel3.Location = new System.Drawing.Point(302, 169);
            this.eLabel3.Name = "eLabel3";
            this.eLabel3.Size = new System.Drawing.Size(97, 21);
            this.eLabel3.TabIndex = 6;
            this.eLabel3.TabStop = true;
            this.eLabel3.Text = "帮助";
            this.eLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.eLabel3_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 132);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = true;
            this.label3.Size = new System.Drawing.Size(50, 14);
            this.label3.SuffixColor = System.Drawing.Color.Red;
            this.label3.SuffixText = "*";
            this.label3.TabIndex = 11;
            this.label3.Text = "App Key：";
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureEdit2.Location = new System.Drawing.Point(0, 282);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.ShowMenu = false;
            this.pictureEdit2.Size = new System.Drawing.Size(461, 1);
            this.pictureEdit2.TabIndex = 17;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 40);
            this.label17.Name = "label17";
            this.label17.ShowSuffix = true;
            this.label17.Size = new System.Drawing.Size(74, 14);
            this.label17.SuffixColor = System.Drawing.Color.Red;
            this.label17.SuffixText = "*";
            this.label17.TabIndex = 1;
            this.label17.Text = "登录名：";
            // 
            // lblShopName
            // 
            this.lblShopName.AutoSize = true;
            this.lblShopName.Location = new System.Drawing.Point(21, 71);
            this.lblShopName.Name = "lblShopName";
            this.lblShopName.ShowSuffix = true;
            this.lblShopName.Size = new System.Drawing.Size(62, 14);
            this.lblShopName.SuffixColor = System.Drawing.Color.Red;
            this.lblShopName.SuffixText = "*";
            this.lblShopName.TabIndex = 2;
            this.lblShopName.Text = "";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(85, 36);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(215, 21);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(85, 68);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(214, 21);
            this.txtShopName.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(309, 70);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 14);
            this.label18.TabIndex = 5;
            this.label18.Text = "① 复制登录名";
            // 
            // lblTip
            // 
            this.lblTip.Appearance.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblTip.Appearance.Options.UseForeColor = true;
            this.lblTip.Location = new System.Drawing.Point(11, 12);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(416, 14);
            this.lblTip.TabIndex = 106;
            this.lblTip.Text = "";
            // 
            // ShopEditForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 317);
            this.Controls.Add(this.btnContinueAuthorization);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.btnNO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuthorizer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置拼多多账号密码";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.capcha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnContinueAuthorization;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton llblCptchaCopyTo;
        private System.Windows.Forms.TextBox txtAccessToken;
        private DevExpress.XtraEditors.SimpleButton btnAuthorize;
        private DevExpress.XtraEditors.SimpleButton btnNO;
        private Renrafen.ToolBox.Controls.RenrafenLabel label3;
        private DevExpress.XtraEditors.GroupControl panelControl2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private System.Windows.Forms.LinkLabel eLabel3;
        private Renrafen.ToolBox.Controls.RenrafenLabel label17;
        private Renrafen.ToolBox.Controls.RenrafenLabel lblShopName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtShopName;
        private DevExpress.XtraEditors.LabelControl label18;
        private System.Windows.Forms.LinkLabel label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAuthCode;
        private Renrafen.ToolBox.Controls.RenrafenLabel eLabel1;
        private System.Windows.Forms.LinkLabel label19;
        private System.Windows.Forms.PictureBox capcha;
        private System.Windows.Forms.TextBox txtCaptcha;
        private Renrafen.ToolBox.Controls.RenrafenLabel eLabel4;
        private System.Windows.Forms.Label lblPasteTip;
        private DevExpress.XtraEditors.LabelControl lblTip;
    }
}
