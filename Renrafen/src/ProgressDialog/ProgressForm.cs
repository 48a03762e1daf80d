using BackgroundUpdate;
using App.UseDialog;
using Renrafen.ToolBox.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProgressDialog
{
    internal class ProgressForm : DevExpress.XtraEditors.XtraForm, IUseDialogView, IViewBase
    {
        private System.ComponentModel.IContainer components;
        private Renrafen.ToolBox.Controls.RenrafenProgressBar stbProgressName;
        private DevExpress.XtraEditors.ProgressBarControl pgwBackground;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label lbEn;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevExpress.XtraEditors.PictureEdit peDash;
        private DevExpress.XtraEditors.SimpleButton SimpleButton1;
        private bool closeConfirmed;
        private IBackgroundUpdatePresenter presenter;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            pgwBackground = new DevExpress.XtraEditors.ProgressBarControl();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            webBrowser1 = new System.Windows.Forms.WebBrowser();
            lbEn = new System.Windows.Forms.Label();
            peDash = new DevExpress.XtraEditors.PictureEdit();
            stbProgressName = new Renrafen.ToolBox.Controls.RenrafenProgressBar();
            SimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(pgwBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(peDash.Properties)).BeginInit();
            SuspendLayout();
            pgwBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            pgwBackground.Location = new System.Drawing.Point(333, 9);
            pgwBackground.Name = "pgwBackground";
            pgwBackground.Size = new System.Drawing.Size(12, 23);
            pgwBackground.TabIndex = 5;
            pgwBackground.Visible = false;
            groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupControl1.Controls.Add(webBrowser1);
            groupControl1.Location = new System.Drawing.Point(5, 115);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(339, 126);
            groupControl1.TabIndex = 6;
            groupControl1.Text = "情况说明：";
            webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            webBrowser1.Location = new System.Drawing.Point(0, 0);
            webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.ScrollBarsEnabled = false;
            webBrowser1.Size = new System.Drawing.Size(339, 126);
            webBrowser1.TabIndex = 0;
            lbEn.AutoSize = true;
            lbEn.ForeColor = System.Drawing.Color.Blue;
            lbEn.Location = new System.Drawing.Point(6, 81);
            lbEn.Name = "lbEn";
            lbEn.Size = new System.Drawing.Size(61, 14);
            lbEn.TabIndex = 7;
            lbEn.Text = "邮箱授权";
            peDash.Location = new System.Drawing.Point(1, 108);
            peDash.Name = "peDash";
            peDash.Properties.ShowMenu = false;
            peDash.Size = new System.Drawing.Size(347, 1);
            peDash.TabIndex = 10;
            stbProgressName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            stbProgressName.Location = new System.Drawing.Point(3, 2);
            stbProgressName.Name = "stbProgressName";
            stbProgressName.Size = new System.Drawing.Size(343, 73);
            stbProgressName.TabIndex = 4;
            SimpleButton1.Location = new System.Drawing.Point(240, 81);
            SimpleButton1.Size = new System.Drawing.Size(100, 23);
            SimpleButton1.TabIndex = 11;
            SimpleButton1.Text = "返回首页";
            SimpleButton1.Name = "返回首页";
            SimpleButton1.Click += new EventHandler(this.SimpleButton1_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(349, 244);
            this.Controls.Add(this.SimpleButton1);
            Controls.Add(peDash);
            Controls.Add(lbEn);
            Controls.Add(groupControl1);
            Controls.Add(pgwBackground);
            Controls.Add(stbProgressName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon1")));
            MaximizeBox = false;
            Name = "FrmAccredit";
            Padding = new System.Windows.Forms.Padding(3);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "淘宝授权_虚拟完成";
            Load += new EventHandler(ProgressForm_Load);
            FormClosing += new FormClosingEventHandler(ProgressForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(pgwBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(peDash.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public ProgressForm()
        {
            this.components = null;
            this.closeConfirmed = false;
            this.InitializeComponent();
            this.closeConfirmed = false;
            base.Icon = Renrafen.ToolBox.Tool.ToolServer.ToolBoxIcon;
        }

        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.closeConfirmed)
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("程序正忙，确定终止授权导入吗？" + Environment.NewLine + "点击是就强制关闭程序，稍后可能出现残留进程、数据不完整等问题", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
                else
                {
                    this.Presenter.OnFinish(true, null);
                }
            }
        }

        public void InitialAndShowUseDialog(string title)
        {
            this.stbProgressName.Initial(title, 100, 0);
            base.ShowDialog();
        }

        public void SetCurProgressInfo(string caption, int progress, int state, int backgroundMaximum, int backgroundPosition, string message)
        {
            this.stbProgressName.SetCurrentProgress(progress, state, caption, message);
            this.pgwBackground.Properties.Maximum = backgroundMaximum;
            if (backgroundPosition >= this.pgwBackground.Properties.Maximum)
            {
                this.pgwBackground.Position = this.pgwBackground.Properties.Maximum;
            }
            else if (backgroundPosition <= this.pgwBackground.Properties.Minimum)
            {
                this.pgwBackground.Position = this.pgwBackground.Properties.Minimum;
            }
            else
            {
                this.pgwBackground.Position = backgroundPosition;
            }
            if (state == 0)
            {
                this.Presenter.OnUpdateBackground();
            }
        }

        public void CloseView()
        {
            this.closeConfirmed = true;
            base.Close();
        }

        public IBackgroundUpdatePresenter Presenter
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

        private void ProgressForm_Load(object sender, EventArgs e)
        {

        }

        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            this.Presenter.OnUpdateBackground();
        }
    }
}
