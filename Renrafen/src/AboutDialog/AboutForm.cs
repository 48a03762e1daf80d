using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using UseDialogMessage;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace AboutDialog {
    internal class AboutForm : XtraForm, IUseDialogMessageView, IViewBase {
        #region Protected Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool e) {
            if (e && components != null) {
                components.Dispose();
            }
            base.Dispose(e);
        }

        #endregion Protected Methods

        #region Private Fields

        private IContainer components;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private SimpleButton 确定SimpleButton;
        private LabelControl authMode;
        private LabelControl 类型LabelControl;
        private LabelControl labelControl5;
        private PictureBox pictureBox1;

        #endregion Private Fields

        #region Private Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.确定SimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.authMode = new DevExpress.XtraEditors.LabelControl();
            this.类型LabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 117);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(352, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "感谢您使用吱口令优惠券授权使用机制，将由您的卖家昵称进行";
            this.labelControl2.Location = new System.Drawing.Point(46, 140);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(328, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "拼多多用户 授权到期第二天自动取消授权。如需提高或延后/重新";
            this.labelControl3.Location = new System.Drawing.Point(46, 163);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(252, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "授权归属用户，请联系吱口令客服";
            this.pictureBox1.Image = global::Renrafen.ToolBox.Business.Properties.Resources.PDDZhuli;
            this.pictureBox1.Location = new System.Drawing.Point(13, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(261, 96);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.labelControl4.Location = new System.Drawing.Point(12, 203);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(324, 14);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "本软件著作权属 示例科技有限公司，违者必究。";
            this.确定SimpleButton.Location = new System.Drawing.Point(302, 232);
            this.确定SimpleButton.Name = "确定SimpleButton";
            this.确定SimpleButton.Size = new System.Drawing.Size(75, 23);
            this.确定SimpleButton.TabIndex = 5;
            this.确定SimpleButton.Text = "确定";
            this.确定SimpleButton.Click += new System.EventHandler(this._确定SimpleButton_Click);
            this.authMode.Location = new System.Drawing.Point(280, 12);
            this.authMode.Name = "authMode";
            this.authMode.Size = new System.Drawing.Size(48, 14);
            this.authMode.TabIndex = 6;
            this.authMode.Text = "授权方式";
            this.类型LabelControl.Location = new System.Drawing.Point(339, 12);
            this.类型LabelControl.Name = "类型LabelControl";
            this.类型LabelControl.Size = new System.Drawing.Size(25, 14);
            this.类型LabelControl.TabIndex = 7;
            this.类型LabelControl.Text = "类型";
            this.labelControl5.Location = new System.Drawing.Point(280, 36);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(84, 14);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "人工授权登录请联系商家客服";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 267);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.类型LabelControl);
            this.Controls.Add(this.authMode);
            this.Controls.Add(this.确定SimpleButton);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RESULT_SHOW_FORM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "授权使用";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AboutForm() { _InitializeComponent();
this.Icon = ToolServer.ToolBoxIcon; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _确定SimpleButton_Click(object sender, EventArgs e) {
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowUseDialog(string sLicenseType, string sTitle) {
            this.类型LabelControl.Text = sLicenseType;
            this.ShowDialog();
        }

        #endregion Private Methods
    }
}
