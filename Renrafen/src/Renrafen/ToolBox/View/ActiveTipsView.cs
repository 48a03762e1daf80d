using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.View
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;
    public class ActiveTipsView : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.CheckBox cherkNotShow;
        private DevExpress.XtraEditors.SimpleButton btnNotOrder;
        private DevExpress.XtraEditors.SimpleButton btnOpenOrder;
        private MyWebBrowser webTip;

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
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.btnOpenOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnNotOrder = new DevExpress.XtraEditors.SimpleButton();
            this.cherkNotShow = new System.Windows.Forms.CheckBox();
            this.webTip = new MyWebBrowser();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.splitContainerMain.Panel1.Controls.Add(this.webTip);
            this.splitContainerMain.Panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.splitContainerMain.Panel1.Click += new System.EventHandler(this.labelTip_Click);
            this.splitContainerMain.Panel2.Controls.Add(this.btnOpenOrder);
            this.splitContainerMain.Panel2.Controls.Add(this.btnNotOrder);
            this.splitContainerMain.Panel2.Controls.Add(this.cherkNotShow);
            this.splitContainerMain.Size = new System.Drawing.Size(555, 309);
            this.splitContainerMain.SplitterDistance = 268;
            this.splitContainerMain.TabIndex = 0;
            // 
            // btnOpenOrder
            // 
            this.btnOpenOrder.Location = new System.Drawing.Point(455, 6);
            this.btnOpenOrder.Name = "btnOpenOrder";
            this.btnOpenOrder.Size = new System.Drawing.Size(85, 23);
            this.btnOpenOrder.TabIndex = 7;
            this.btnOpenOrder.Text = "关闭";
            this.btnOpenOrder.Click += new System.EventHandler(this.btnOpenOrder_Click);
            // 
            // btnNotOrder
            // 
            this.btnNotOrder.Location = new System.Drawing.Point(357, 6);
            this.btnNotOrder.Name = "btnNotOrder";
            this.btnNotOrder.Size = new System.Drawing.Size(92, 23);
            this.btnNotOrder.TabIndex = 6;
            this.btnNotOrder.Text = "立即订购";
            this.btnNotOrder.Click += new System.EventHandler(this.btnNotOrder_Click);
            // 
            // cherkNotShow
            // 
            this.cherkNotShow.AutoSize = true;
            this.cherkNotShow.Location = new System.Drawing.Point(12, 9);
            this.cherkNotShow.Name = "cherkNotShow";
            this.cherkNotShow.Size = new System.Drawing.Size(98, 18);
            this.cherkNotShow.TabIndex = 0;
            this.cherkNotShow.Text = "不再提示";
            this.cherkNotShow.UseVisualStyleBackColor = true;
            this.cherkNotShow.Click += new System.EventHandler(this.cherkNotShow_Click);
            // 
            // webTip
            // 
            this.webTip.AlertConfirm = false;
            this.webTip.AllowAlertInfo = true;
            this.webTip.AllowNewWindow = false;
            this.webTip.Border3DEnabled = false;
            this.webTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webTip.DocumentSource = "<HTML><HEAD></HEAD><BODY></BODY></HTML>";
            this.webTip.DocumentTitle = "";
            this.webTip.DownloadActiveX = true;
            this.webTip.DownloadFrames = true;
            this.webTip.DownloadImages = true;
            this.webTip.DownloadJava = true;
            this.webTip.DownloadScripts = true;
            this.webTip.DownloadSounds = true;
            this.webTip.DownloadVideo = true;
            this.webTip.FileDownloadDirectory = @"C:\Downloads\";
            this.webTip.InserJsCodeWhenDocumentComplete = true;
            this.webTip.IsLeftMouseClicked = false;
            this.webTip.IsWebBrowserContextMenuEnabled = false;
            this.webTip.Location = new System.Drawing.Point(0, 0);
            this.webTip.LocationUrl = "about:blank";
            this.webTip.Name = "webTip";
            this.webTip.NeedInsertJSCode = true;
            this.webTip.ObjectForScripting = this.webTip;
            this.webTip.OffLine = false;
            this.webTip.RegisterAsBrowser = false;
            this.webTip.RegisterAsDropTarget = false;
            this.webTip.RegisterForInternalDragDrop = true;
            this.webTip.ScrollBarsEnabled = false;
            this.webTip.SendSourceOnDocumentCompleteWBEx = false;
            this.webTip.Silent = true;
            this.webTip.Size = new System.Drawing.Size(555, 268);
            this.webTip.TabIndex = 1;
            this.webTip.Text = "webTip";
            this.webTip.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
            this.webTip.UseInternalDownloadManager = true;
            this.webTip.WBDOCDOWNLOADCTLFLAG = 112;
            this.webTip.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
            this.webTip.WBDOCHOSTUIFLAG = 262156;
            // 
            // ActiveTipsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 309);
            this.Controls.Add(this.splitContainerMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActiveTipsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.Load += new System.EventHandler(this.ActiveTipsView_Load);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        string activeUrl;

        public string ActiveUrl
        {
            get { return activeUrl; }
            set { activeUrl = value; }
        }

        string orderUrl;

        public string OrderUrl
        {
            get { return orderUrl; }
            set { orderUrl = value; }
        }

        public ActiveTipsView()
        {
            InitializeComponent();
            this.Icon = Tool.ToolServer.ToolBoxIcon;
            webTip.NewWindow3 += new csExWB.NewWindow3EventHandler(webTip_NewWindow3);
        }

        void webTip_NewWindow3(object sender, csExWB.NewWindow3EventArgs e)
        {
            e.Cancel = true;
            NewOrder();
        }

        private void labelTip_Click(object sender, EventArgs e)
        {
            NewOrder();
        }

        private void btnOpenOrder_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnNotOrder_Click(object sender, EventArgs e)
        {
            NewOrder();
        }

        private void NewOrder()
        {
            string exeUrl = OrderUrl;
            UrlUtil.OpenUrlUseDefaultBrowser(exeUrl);
            this.Close();
        }

        private void cherkNotShow_Click(object sender, EventArgs e)
        {
            string hostUrl = GetTipBaseUrl();
            string key = "ONU" + ActiveUrl.Replace(hostUrl, "");
            Tool.ToolServer.ConfigData.SetUserConfig("ConfigOnline", "ONULoader", key, cherkNotShow.Checked.ToString().ToLower());
        }

        private string GetTipBaseUrl()
        {
            string baseUrl = AppConfig.GetConfig("ConfigOnline", "BaseUrl", "ToolBoxTip");
            if (string.IsNullOrEmpty(baseUrl))
            {
                baseUrl = "tips.example";
            }

            return baseUrl;
        }

        private void ActiveTipsView_Load(object sender, EventArgs e)
        {
            btnNotOrder.Focus();

            string hostUrl = GetTipBaseUrl();
            string key = "ONU" + ActiveUrl.Replace(hostUrl, "");
            bool tip = DataConvert.ToBoolean(Tool.ToolServer.ConfigData.GetUserConfig("ConfigOnline", "ONULoader", key, "false"));
            cherkNotShow.Checked = tip;
            webTip.Navigate2(ActiveUrl);
        }

        private void webTip_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
    }
}
