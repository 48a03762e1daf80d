using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ImageStrip;
using InfoLinkControls;
using RestartPrompt;
using Renrafen.ToolBox.View.FindToolViewUCL;

namespace ToolBoxPanels
{
    /// <summary>
    /// 版本信息UCL
    /// </summary>
    internal class FindToolPanel : XtraUserControl
    {
        private string mToolId = null;
        private string tmpMapId = null;

        public event ToolNameClickEventHandler ToolNameClick;
        public event OpenToolClickEventHandler OpenToolClick;

        private IContainer components = null;
        private LabelControl lbVersion;
        private ImageStripControl MarketInfoCach;
        private TableLayoutPanel tableLayoutPanel1;
        private InfoLinkPanel platImageCache1;
        private PictureEdit addBtClassImp1;
        private RestartPromptControl btnSetting;
        private PictureEdit picLine1;
        private LabelControl lbMakeNum;
        private LinkLabel btnReport;

        public bool BackgroundVisible
        {
            get { return this.picLine1.Visible; }
            set { this.picLine1.Visible = value; }
        }

        #region --构造方法--
        /// <summary>
        /// 构造方法
        /// </summary>
        public FindToolPanel()
        {
            this.InitializeComponent();
            this.BackgroundVisible = true;

            this.btnSetting.AddConfirmed(new EventHandler(btnSetting_Confirmed));
            this.platImageCache1.AddClicked(new EventHandler(platImageCache1_LinkClick));
        }
        #endregion

        #region --事件--
        void platImageCache1_LinkClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(mToolId) && OpenToolClick != null)
            {
                OpenToolClick(mToolId, tmpMapId);
            }
        }
        void btnSetting_Confirmed(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(mToolId) && OpenToolClick != null)
            {
                OpenToolClick(mToolId, tmpMapId);
            }
        }

        #endregion

        /// <summary>
        /// 显示工具信息
        /// </summary>
        public void ShowTool(string toolId, string marketPlaceId, string platName, string version, int makeNum, Image addBtClassImp, IList<Image> classImpList, IList<Image> platImpList, int StopMarketMakeNum, string StopMarketMakeInfo)
        {
            mToolId = toolId;
            tmpMapId = marketPlaceId;
            this.platImageCache1.SetContent(marketPlaceId, platName, platImpList);
            this.MarketInfoCach.AddImages(classImpList);
            addBtClassImp1.Image = addBtClassImp;
            lbVersion.Text = version;
            this.btnSetting.Configure(toolId, marketPlaceId, StopMarketMakeNum, StopMarketMakeInfo);
            lbMakeNum.Text = StringResources.StringTable.s3p17td4mM(43894) + Environment.NewLine + makeNum.ToString();
        }

        private void btnReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(mToolId) && ToolNameClick != null)
            {
                ToolNameClick(mToolId);
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FindToolPanel));
            this.lbVersion = new LabelControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.platImageCache1 = new InfoLinkPanel();
            this.addBtClassImp1 = new PictureEdit();
            this.btnSetting = new RestartPromptControl();
            this.MarketInfoCach = new ImageStripControl();
            this.lbMakeNum = new LabelControl();
            this.btnReport = new LinkLabel();
            this.picLine1 = new PictureEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.addBtClassImp1.Properties).BeginInit();
            ((ISupportInitialize)this.picLine1.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // lbVersion
            // 
            this.lbVersion.Appearance.Options.UseTextOptions = true;
            this.lbVersion.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbVersion.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lbVersion.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbVersion.BorderStyle = BorderStyles.NoBorder;
            this.lbVersion.Dock = DockStyle.Fill;
            this.lbVersion.Location = new Point(482, 3);
            this.lbVersion.Name = StringResources.StringTable.s3p17td4mM(43906);
            this.lbVersion.Size = new Size(86, 35);
            this.lbVersion.TabIndex = 3;
            this.lbVersion.Text = StringResources.StringTable.s3p17td4mM(43936);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 67f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 119f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
            this.tableLayoutPanel1.Controls.Add(this.platImageCache1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.addBtClassImp1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSetting, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.MarketInfoCach, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbVersion, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbMakeNum, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnReport, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new Point(0, 5);
            this.tableLayoutPanel1.Name = StringResources.StringTable.s3p17td4mM(13136);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(770, 41);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // platImageCache1
            // 
            this.platImageCache1.Appearance.BackColor = Color.White;
            this.platImageCache1.Appearance.Options.UseBackColor = true;
            this.platImageCache1.Dock = DockStyle.Fill;
            this.platImageCache1.Location = new Point(53, 3);
            this.platImageCache1.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.platImageCache1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.platImageCache1.Name = StringResources.StringTable.s3p17td4mM(43948);
            this.platImageCache1.Size = new Size(316, 35);
            this.platImageCache1.TabIndex = 1;
            // 
            // addBtClassImp1
            // 
            this.addBtClassImp1.Dock = DockStyle.Fill;
            this.addBtClassImp1.Location = new Point(3, 3);
            this.addBtClassImp1.Name = StringResources.StringTable.s3p17td4mM(43970);
            this.addBtClassImp1.Properties.Appearance.BackColor = Color.Transparent;
            this.addBtClassImp1.Properties.Appearance.Options.UseBackColor = true;
            this.addBtClassImp1.Properties.BorderStyle = BorderStyles.NoBorder;
            this.addBtClassImp1.Properties.ShowMenu = false;
            this.addBtClassImp1.Properties.SizeMode = PictureSizeMode.Zoom;
            this.addBtClassImp1.Size = new Size(44, 35);
            this.addBtClassImp1.TabIndex = 7;
            // 
            // btnSetting
            // 
            this.btnSetting.Appearance.BackColor = Color.White;
            this.btnSetting.Appearance.Options.UseBackColor = true;
            this.btnSetting.Location = new Point(693, 3);
            this.btnSetting.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.btnSetting.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSetting.Name = StringResources.StringTable.s3p17td4mM(43994);
            this.btnSetting.Size = new Size(74, 35);
            this.btnSetting.TabIndex = 8;
            // 
            // MarketInfoCach
            // 
            this.MarketInfoCach.Appearance.BackColor = Color.White;
            this.MarketInfoCach.Appearance.Options.UseBackColor = true;
            this.MarketInfoCach.Dock = DockStyle.Fill;
            this.MarketInfoCach.Location = new Point(574, 3);
            this.MarketInfoCach.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.MarketInfoCach.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MarketInfoCach.Name = StringResources.StringTable.s3p17td4mM(44026);
            this.MarketInfoCach.Size = new Size(1, 35);
            this.MarketInfoCach.TabIndex = 5;
            // 
            // lbMakeNum
            // 
            this.lbMakeNum.Appearance.Options.UseTextOptions = true;
            this.lbMakeNum.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lbMakeNum.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lbMakeNum.AutoSizeMode = LabelAutoSizeMode.None;
            this.lbMakeNum.BorderStyle = BorderStyles.NoBorder;
            this.lbMakeNum.Dock = DockStyle.Fill;
            this.lbMakeNum.Location = new Point(415, 3);
            this.lbMakeNum.Name = StringResources.StringTable.s3p17td4mM(44042);
            this.lbMakeNum.Size = new Size(61, 35);
            this.lbMakeNum.TabIndex = 9;
            this.lbMakeNum.Text = StringResources.StringTable.s3p17td4mM(43894);
            // 
            // btnReport
            // 
            this.btnReport.Dock = DockStyle.Fill;
            this.btnReport.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.btnReport.Location = new Point(375, 0);
            this.btnReport.Name = StringResources.StringTable.s3p17td4mM(44068);
            this.btnReport.Size = new Size(34, 41);
            this.btnReport.TabIndex = 10;
            this.btnReport.TabStop = true;
            this.btnReport.Text = StringResources.StringTable.s3p17td4mM(44090);
            this.btnReport.TextAlign = ContentAlignment.MiddleCenter;
            this.btnReport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.btnReport_LinkClicked);
            // 
            // picLine1
            // 
            this.picLine1.Dock = DockStyle.Top;
            this.picLine1.EditValue = resources.GetObject(StringResources.StringTable.s3p17td4mM(44098));
            this.picLine1.Location = new Point(0, 0);
            this.picLine1.Name = StringResources.StringTable.s3p17td4mM(12080);
            this.picLine1.Properties.ShowMenu = false;
            this.picLine1.Properties.SizeMode = PictureSizeMode.Zoom;
            this.picLine1.Size = new Size(770, 1);
            this.picLine1.TabIndex = 8;
            // 
            // FindToolPanel
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.picLine1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = StringResources.StringTable.s3p17td4mM(44144);
            this.Size = new Size(770, 46);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.addBtClassImp1.Properties).EndInit();
            ((ISupportInitialize)this.picLine1.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
