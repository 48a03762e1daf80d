using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.ToolSearch;
using Views.User;
using ProductView;
using ToolView;
using ImageStrip;
using Renrafen.ToolBox.Common;
using DevExpress.XtraEditors;

namespace App.ToolDetail
{
  internal class ToolDetailView : XtraUserControl, IToolView, IViewBase
    {
        private string _code;
        private string _name;
        private IContainer components; 
        private LabelControl lblToolName;
        private LabelControl lblRateTitle;
        private LinkLabel lnkSuggest;
        private DataGridView gridRates;
        private PictureEdit picMainImage;
        private LabelControl lblDescriptionTitle;
        private MemoEdit memoDescription;
        private SimpleButton btnUse;
        private DataGridViewTextBoxColumn colSpareUser;
        private DataGridViewTextBoxColumn colSpareScore;
        private DataGridViewTextBoxColumn colSpareTime;
        private DataGridViewTextBoxColumn colSpareRate;
        private PanelControl topPanel;
        private PanelControl gridPanel;
        private PanelControl ratePanel;
        private DevExpress.XtraLayout.LayoutControl infoLayout;
        private PanelControl statusPanel;
        private PanelControl codePanel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem statusItem;
        private PanelControl versionPanel;
        private PanelControl companyPanel;
        private DevExpress.XtraLayout.LayoutControlItem codeItem;
        private DevExpress.XtraLayout.LayoutControlItem companyItem;
        private DevExpress.XtraLayout.LayoutControlItem versionItem;
        private PanelControl summaryPanel;
        private DevExpress.XtraLayout.LayoutControlItem summaryItem;
        private PanelControl useCountPanel;
        private PanelControl modifyTimePanel;
        private PanelControl imagesPanel;
        private PanelControl chargeModePanel;
        private DevExpress.XtraLayout.LayoutControlItem imagesItem;
        private DevExpress.XtraLayout.LayoutControlItem chargeModeItem;
        private DevExpress.XtraLayout.LayoutControlItem modifyTimeItem;
        private DevExpress.XtraLayout.LayoutControlItem useCountItem;
        private LabelControl lblCode;
        private LabelControl lblCompany;
        private ImageStripControl imageStrip;
        private LabelControl lblChargeMode;
        private LabelControl lblStatus;
        private LabelControl lblUseCount;
        private LabelControl lblVersion;
        private LabelControl lblModifyTime;
        private LabelControl lblSummary;
        private DataGridViewTextBoxColumn colUser;
        private DataGridViewTextBoxColumn colScore;
        private DataGridViewTextBoxColumn colTime;
        private DataGridViewTextBoxColumn colRate;
        public ToolDetailView()
        {
            _code = null;
            _name = null;
            components = null;
            InitializeComponent();
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
        public IToolSearchPresenter Presenter { get; set; }
        public void ShowTool(ProductViewModel ti, string showCode, IList<UserInfoView> rs)
        {
            if (ti == null)
                return;

            _code = ti.GetProductInfo().Code;
            _name = ti.GetProductInfo().Name;

            this.lblChargeMode.Text = ti.GetProductInfo().Chargemode.ToString();
            this.lblCompany.Text = ti.GetProductInfo().Company;
            this.lblStatus.Text = ti.GetProductInfo().Isrecommend ? "正常使用" : "未测试";
            this.lblCode.Text = showCode;
            this.lblSummary.Text = ti.GetProductInfo().Summary;
            this.lblToolName.Text = _name;
            this.lblModifyTime.Text = ti.GetProductInfo().Modifytime.ToLongDateString();
            this.lblUseCount.Text = ti.GetProductInfo().Usecount.ToString();
            this.lblVersion.Text = ti.GetProductInfo().Newver == "无" ? "" : ti.GetProductInfo().Newver;
            this.memoDescription.Text = ti.GetProductInfo().Description;
            this.imageStrip.AddImages(ti.GetDetailImages());
            this.picMainImage.Image = ti.GetMainImage();

            if (this.lblToolName.Left + this.lblToolName.Width > this.btnUse.Left)
            {
                //改变布局
                this.btnUse.Left = this.lblToolName.Left + this.lblToolName.Width + 3;
            }
            ShowRates(rs);
        }

        private void ShowRates(IList<UserInfoView> list)
        {
            if (list == null || list.Count <= 0)
                return;

            UserInfoView item = null;
            for (int i = 0; i < list.Count; i++)
            {
                item = list[i];
                int _rowIdx = gridRates.Rows.Add();
                DataGridViewRow row = gridRates.Rows[i];

                row.Cells["NickName"].Value = item.UserName;
                row.Cells["CreateDate"].Value = item.GetRemark();
                row.Cells["LastDate"].Value = item.CrtDate;
                row.Cells["RateContent"].Value = item.GetNote();
            }

            gridRates.AutoResizeRows();
        }
        private void btnUse_Click(object sender, EventArgs e)
        {
            Presenter.OnOpenTool(_code, _name);
        }

        private void lnkSuggest_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Presenter.OnSuggest(_code, _name);
        }
        protected override void Dispose(bool e)
        {
            if (e && components != null)
            {
                ((IDisposable)components).Dispose();
            }
            base.Dispose(e);
        }
        private void InitializeComponent()
        {
            this.lblToolName = new DevExpress.XtraEditors.LabelControl();
            this.btnUse = new DevExpress.XtraEditors.SimpleButton();
            this.memoDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblDescriptionTitle = new DevExpress.XtraEditors.LabelControl();
            this.picMainImage = new DevExpress.XtraEditors.PictureEdit();
            this.lnkSuggest = new System.Windows.Forms.LinkLabel();
            this.lblRateTitle = new DevExpress.XtraEditors.LabelControl();
            this.gridRates = new System.Windows.Forms.DataGridView();
            this.colUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpareUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpareScore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpareTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpareRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ratePanel = new DevExpress.XtraEditors.PanelControl();
            this.gridPanel = new DevExpress.XtraEditors.PanelControl();
            this.topPanel = new DevExpress.XtraEditors.PanelControl();
            this.infoLayout = new DevExpress.XtraLayout.LayoutControl();
            this.useCountPanel = new DevExpress.XtraEditors.PanelControl();
            this.lblUseCount = new DevExpress.XtraEditors.LabelControl();
            this.modifyTimePanel = new DevExpress.XtraEditors.PanelControl();
            this.lblModifyTime = new DevExpress.XtraEditors.LabelControl();
            this.imagesPanel = new DevExpress.XtraEditors.PanelControl();
            this.imageStrip = new ImageStrip.ImageStripControl();
            this.chargeModePanel = new DevExpress.XtraEditors.PanelControl();
            this.lblChargeMode = new DevExpress.XtraEditors.LabelControl();
            this.summaryPanel = new DevExpress.XtraEditors.PanelControl();
            this.lblSummary = new DevExpress.XtraEditors.LabelControl();
            this.versionPanel = new DevExpress.XtraEditors.PanelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.companyPanel = new DevExpress.XtraEditors.PanelControl();
            this.lblCompany = new DevExpress.XtraEditors.LabelControl();
            this.statusPanel = new DevExpress.XtraEditors.PanelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.codePanel = new DevExpress.XtraEditors.PanelControl();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.layoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.statusItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.codeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.companyItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.versionItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.imagesItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.chargeModeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.modifyTimeItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.useCountItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.summaryItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMainImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratePanel)).BeginInit();
            this.ratePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).BeginInit();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoLayout)).BeginInit();
            this.infoLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.useCountPanel)).BeginInit();
            this.useCountPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modifyTimePanel)).BeginInit();
            this.modifyTimePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagesPanel)).BeginInit();
            this.imagesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chargeModePanel)).BeginInit();
            this.chargeModePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryPanel)).BeginInit();
            this.summaryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.versionPanel)).BeginInit();
            this.versionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyPanel)).BeginInit();
            this.companyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).BeginInit();
            this.statusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codePanel)).BeginInit();
            this.codePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.versionItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargeModeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modifyTimeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useCountItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryItem)).BeginInit();
            this.SuspendLayout();
            // 
            // lblToolName
            // 
            this.lblToolName.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblToolName.Appearance.Options.UseFont = true;
            this.lblToolName.Location = new System.Drawing.Point(405, 14);
            this.lblToolName.Name = "BindToolName";
            this.lblToolName.Size = new System.Drawing.Size(68, 16);
            this.lblToolName.TabIndex = 0;
            this.lblToolName.Text = "绑定工具";
            // 
            // btnUse
            // 
            this.btnUse.Location = new System.Drawing.Point(638, 15);
            this.btnUse.Name = "gotoUse";
            this.btnUse.Size = new System.Drawing.Size(75, 23);
            this.btnUse.TabIndex = 10;
            this.btnUse.Text = "去使用";
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // memoDescription
            // 
            this.memoDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoDescription.EditValue = "";
            this.memoDescription.Location = new System.Drawing.Point(3, 222);
            this.memoDescription.Name = "Summary";
            this.memoDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.memoDescription.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.memoDescription.Properties.Appearance.Options.UseBackColor = true;
            this.memoDescription.Properties.Appearance.Options.UseFont = true;
            this.memoDescription.Properties.ReadOnly = true;
            this.memoDescription.Size = new System.Drawing.Size(944, 83);
            this.memoDescription.TabIndex = 9;
            // 
            // lblDescriptionTitle
            // 
            this.lblDescriptionTitle.Location = new System.Drawing.Point(5, 202);
            this.lblDescriptionTitle.Name = "RecommendInfo";
            this.lblDescriptionTitle.Size = new System.Drawing.Size(48, 14);
            this.lblDescriptionTitle.TabIndex = 7;
            this.lblDescriptionTitle.Text = "推荐简介";
            // 
            // picMainImage
            // 
            this.picMainImage.Location = new System.Drawing.Point(733, 44);
            this.picMainImage.Name = "QRcode";
            this.picMainImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picMainImage.Properties.Appearance.Options.UseBackColor = true;
            this.picMainImage.Properties.ShowMenu = false;
            this.picMainImage.Size = new System.Drawing.Size(214, 152);
            this.picMainImage.TabIndex = 3;
            // 
            // lnkSuggest
            // 
            this.lnkSuggest.AutoSize = true;
            this.lnkSuggest.Location = new System.Drawing.Point(113, 8);
            this.lnkSuggest.Name = "RecommendAndLoss";
            this.lnkSuggest.Size = new System.Drawing.Size(84, 14);
            this.lnkSuggest.TabIndex = 1;
            this.lnkSuggest.TabStop = true;
            this.lnkSuggest.Text = "我要推荐/反馈";
            this.lnkSuggest.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSuggest_LinkClicked);
            // 
            // lblRateTitle
            // 
            this.lblRateTitle.Location = new System.Drawing.Point(18, 8);
            this.lblRateTitle.Name = "label1";
            this.lblRateTitle.Size = new System.Drawing.Size(84, 14);
            this.lblRateTitle.TabIndex = 0;
            this.lblRateTitle.Text = "对该工具使用评价";
            // 
            // gridRates
            // 
            this.gridRates.AllowUserToAddRows = false;
            this.gridRates.AllowUserToDeleteRows = false;
            this.gridRates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRates.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gridRates.BackgroundColor = System.Drawing.Color.White;
            this.gridRates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridRates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUser,
            this.colScore,
            this.colTime,
            this.colRate});
            this.gridRates.Location = new System.Drawing.Point(5, 2);
            this.gridRates.MultiSelect = false;
            this.gridRates.Name = "datas";
            this.gridRates.RowTemplate.Height = 23;
            this.gridRates.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gridRates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRates.Size = new System.Drawing.Size(940, 253);
            this.gridRates.TabIndex = 0;
            // 
            // colUser
            // 
            this.colUser.HeaderText = "用户";
            this.colUser.Name = "NickName";
            this.colUser.ReadOnly = true;
            // 
            // colScore
            // 
            this.colScore.HeaderText = "评分";
            this.colScore.Name = "CreateDate";
            this.colScore.ReadOnly = true;
            this.colScore.Width = 300;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "LastDate";
            this.colTime.ReadOnly = true;
            // 
            // colRate
            // 
            this.colRate.HeaderText = "评价";
            this.colRate.Name = "RateContent";
            this.colRate.ReadOnly = true;
            this.colRate.Width = 390;
            // 
            // colSpareUser
            // 
            this.colSpareUser.HeaderText = "用户";
            this.colSpareUser.Name = "column0";
            this.colSpareUser.ReadOnly = true;
            // 
            // colSpareScore
            // 
            this.colSpareScore.HeaderText = "评分";
            this.colSpareScore.Name = "column1";
            this.colSpareScore.ReadOnly = true;
            this.colSpareScore.Width = 500;
            // 
            // colSpareTime
            // 
            this.colSpareTime.HeaderText = "时间";
            this.colSpareTime.Name = "column2";
            this.colSpareTime.ReadOnly = true;
            // 
            // colSpareRate
            // 
            this.colSpareRate.HeaderText = "评价";
            this.colSpareRate.Name = "column3";
            this.colSpareRate.ReadOnly = true;
            this.colSpareRate.Width = 200;
            // 
            // ratePanel
            // 
            this.ratePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ratePanel.Controls.Add(this.lnkSuggest);
            this.ratePanel.Controls.Add(this.lblRateTitle);
            this.ratePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ratePanel.Location = new System.Drawing.Point(0, 310);
            this.ratePanel.Name = "panelControl2";
            this.ratePanel.Size = new System.Drawing.Size(950, 30);
            this.ratePanel.TabIndex = 5;
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.gridRates);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridPanel.Location = new System.Drawing.Point(0, 340);
            this.gridPanel.Name = "panelControl3";
            this.gridPanel.Size = new System.Drawing.Size(950, 260);
            this.gridPanel.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.topPanel.Controls.Add(this.infoLayout);
            this.topPanel.Controls.Add(this.picMainImage);
            this.topPanel.Controls.Add(this.lblDescriptionTitle);
            this.topPanel.Controls.Add(this.btnUse);
            this.topPanel.Controls.Add(this.lblToolName);
            this.topPanel.Controls.Add(this.memoDescription);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "panelControl1";
            this.topPanel.Size = new System.Drawing.Size(950, 310);
            this.topPanel.TabIndex = 4;
            // 
            // infoLayout
            // 
            this.infoLayout.Controls.Add(this.useCountPanel);
            this.infoLayout.Controls.Add(this.modifyTimePanel);
            this.infoLayout.Controls.Add(this.imagesPanel);
            this.infoLayout.Controls.Add(this.chargeModePanel);
            this.infoLayout.Controls.Add(this.summaryPanel);
            this.infoLayout.Controls.Add(this.versionPanel);
            this.infoLayout.Controls.Add(this.companyPanel);
            this.infoLayout.Controls.Add(this.statusPanel);
            this.infoLayout.Controls.Add(this.codePanel);
            this.infoLayout.Location = new System.Drawing.Point(3, 44);
            this.infoLayout.Name = "layoutControl1";
            this.infoLayout.OptionsView.DrawItemBorders = true;
            this.infoLayout.Root = this.layoutRoot;
            this.infoLayout.Size = new System.Drawing.Size(727, 151);
            this.infoLayout.TabIndex = 11;
            this.infoLayout.Text = "layoutControl1";
            // 
            // useCountPanel
            // 
            this.useCountPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.useCountPanel.Controls.Add(this.lblUseCount);
            this.useCountPanel.Location = new System.Drawing.Point(434, 54);
            this.useCountPanel.Name = "panelControl7";
            this.useCountPanel.Size = new System.Drawing.Size(290, 20);
            this.useCountPanel.TabIndex = 9;
            // 
            // lblUseCount
            // 
            this.lblUseCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUseCount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblUseCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUseCount.Location = new System.Drawing.Point(0, 0);
            this.lblUseCount.Name = "label9";
            this.lblUseCount.Size = new System.Drawing.Size(290, 20);
            this.lblUseCount.TabIndex = 0;
            // 
            // modifyTimePanel
            // 
            this.modifyTimePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.modifyTimePanel.Controls.Add(this.lblModifyTime);
            this.modifyTimePanel.Location = new System.Drawing.Point(434, 79);
            this.modifyTimePanel.Name = "panelControl6";
            this.modifyTimePanel.Size = new System.Drawing.Size(290, 20);
            this.modifyTimePanel.TabIndex = 8;
            // 
            // lblModifyTime
            // 
            this.lblModifyTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblModifyTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModifyTime.Location = new System.Drawing.Point(0, 0);
            this.lblModifyTime.Name = "label8";
            this.lblModifyTime.Size = new System.Drawing.Size(290, 20);
            this.lblModifyTime.TabIndex = 0;
            // 
            // imagesPanel
            // 
            this.imagesPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imagesPanel.Controls.Add(this.imageStrip);
            this.imagesPanel.Location = new System.Drawing.Point(434, 4);
            this.imagesPanel.Name = "panelControl5";
            this.imagesPanel.Size = new System.Drawing.Size(290, 20);
            this.imagesPanel.TabIndex = 7;
            // 
            // imageStrip
            // 
            this.imageStrip.Appearance.BackColor = System.Drawing.Color.White;
            this.imageStrip.Appearance.Options.UseBackColor = true;
            this.imageStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageStrip.Location = new System.Drawing.Point(0, 0);
            this.imageStrip.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.imageStrip.LookAndFeel.UseDefaultLookAndFeel = false;
            this.imageStrip.Name = "starRating1";
            this.imageStrip.Size = new System.Drawing.Size(1, 20);
            this.imageStrip.TabIndex = 0;
            // 
            // chargeModePanel
            // 
            this.chargeModePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chargeModePanel.Controls.Add(this.lblChargeMode);
            this.chargeModePanel.Location = new System.Drawing.Point(434, 29);
            this.chargeModePanel.Name = "panelControl4";
            this.chargeModePanel.Size = new System.Drawing.Size(290, 20);
            this.chargeModePanel.TabIndex = 6;
            // 
            // lblChargeMode
            // 
            this.lblChargeMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChargeMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChargeMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChargeMode.Location = new System.Drawing.Point(0, 0);
            this.lblChargeMode.Name = "label4";
            this.lblChargeMode.Size = new System.Drawing.Size(290, 20);
            this.lblChargeMode.TabIndex = 0;
            // 
            // summaryPanel
            // 
            this.summaryPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.summaryPanel.Controls.Add(this.lblSummary);
            this.summaryPanel.Location = new System.Drawing.Point(72, 104);
            this.summaryPanel.Name = "panelControl2";
            this.summaryPanel.Size = new System.Drawing.Size(652, 44);
            this.summaryPanel.TabIndex = 0;
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSummary.Location = new System.Drawing.Point(0, 0);
            this.lblSummary.Name = "label2";
            this.lblSummary.Size = new System.Drawing.Size(652, 44);
            this.lblSummary.TabIndex = 0;
            // 
            // versionPanel
            // 
            this.versionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.versionPanel.Controls.Add(this.lblVersion);
            this.versionPanel.Location = new System.Drawing.Point(72, 79);
            this.versionPanel.Name = "panelControl6";
            this.versionPanel.Size = new System.Drawing.Size(289, 20);
            this.versionPanel.TabIndex = 5;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersion.Location = new System.Drawing.Point(0, 0);
            this.lblVersion.Name = "label5";
            this.lblVersion.Size = new System.Drawing.Size(289, 20);
            this.lblVersion.TabIndex = 0;
            // 
            // companyPanel
            // 
            this.companyPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.companyPanel.Controls.Add(this.lblCompany);
            this.companyPanel.Location = new System.Drawing.Point(72, 29);
            this.companyPanel.Name = "panelControl3";
            this.companyPanel.Size = new System.Drawing.Size(289, 20);
            this.companyPanel.TabIndex = 0;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCompany.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCompany.Location = new System.Drawing.Point(0, 0);
            this.lblCompany.Name = "label7";
            this.lblCompany.Size = new System.Drawing.Size(289, 20);
            this.lblCompany.TabIndex = 0;
            // 
            // statusPanel
            // 
            this.statusPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusPanel.Controls.Add(this.lblStatus);
            this.statusPanel.Location = new System.Drawing.Point(72, 54);
            this.statusPanel.Name = "panelControl4";
            this.statusPanel.Size = new System.Drawing.Size(289, 20);
            this.statusPanel.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "label3";
            this.lblStatus.Size = new System.Drawing.Size(289, 20);
            this.lblStatus.TabIndex = 0;
            // 
            // codePanel
            // 
            this.codePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.codePanel.Controls.Add(this.lblCode);
            this.codePanel.Location = new System.Drawing.Point(72, 4);
            this.codePanel.Name = "panelControl1";
            this.codePanel.Size = new System.Drawing.Size(289, 20);
            this.codePanel.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCode.Location = new System.Drawing.Point(0, 0);
            this.lblCode.Name = "label1";
            this.lblCode.Size = new System.Drawing.Size(289, 20);
            this.lblCode.TabIndex = 0;
            // 
            // layoutRoot
            // 
            this.layoutRoot.CustomizationFormText = "Root";
            this.layoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.statusItem,
            this.codeItem,
            this.companyItem,
            this.versionItem,
            this.imagesItem,
            this.chargeModeItem,
            this.modifyTimeItem,
            this.useCountItem,
            this.summaryItem});
            this.layoutRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutRoot.Name = "Root";
            this.layoutRoot.OptionsItemText.TextToControlDistance = 20;
            this.layoutRoot.Size = new System.Drawing.Size(727, 151);
            this.layoutRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutRoot.Text = "Root";
            this.layoutRoot.TextVisible = false;
            // 
            // statusItem
            // 
            this.statusItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.statusItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.statusItem.Control = this.statusPanel;
            this.statusItem.CustomizationFormText = "标签-推荐状态";
            this.statusItem.Location = new System.Drawing.Point(0, 50);
            this.statusItem.Name = "标签-推荐状态";
            this.statusItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.statusItem.Size = new System.Drawing.Size(362, 25);
            this.statusItem.Text = "推荐状态";
            this.statusItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.statusItem.TextSize = new System.Drawing.Size(48, 20);
            this.statusItem.TextToControlDistance = 20;
            // 
            // codeItem
            // 
            this.codeItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.codeItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.codeItem.Control = this.codePanel;
            this.codeItem.CustomizationFormText = "标签-推荐码";
            this.codeItem.Location = new System.Drawing.Point(0, 0);
            this.codeItem.Name = "标签-推荐码";
            this.codeItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.codeItem.Size = new System.Drawing.Size(362, 25);
            this.codeItem.Text = "推荐码";
            this.codeItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.codeItem.TextSize = new System.Drawing.Size(48, 20);
            this.codeItem.TextToControlDistance = 20;
            // 
            // companyItem
            // 
            this.companyItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.companyItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.companyItem.Control = this.companyPanel;
            this.companyItem.CustomizationFormText = "标签-开发公司";
            this.companyItem.Location = new System.Drawing.Point(0, 25);
            this.companyItem.Name = "标签-开发公司";
            this.companyItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.companyItem.Size = new System.Drawing.Size(362, 25);
            this.companyItem.Text = "开发公司";
            this.companyItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.companyItem.TextSize = new System.Drawing.Size(48, 20);
            this.companyItem.TextToControlDistance = 20;
            // 
            // versionItem
            // 
            this.versionItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.versionItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.versionItem.Control = this.versionPanel;
            this.versionItem.CustomizationFormText = "标签-收费模式";
            this.versionItem.Location = new System.Drawing.Point(0, 75);
            this.versionItem.MinSize = new System.Drawing.Size(80, 25);
            this.versionItem.Name = "标签-收费模式";
            this.versionItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.versionItem.Size = new System.Drawing.Size(362, 25);
            this.versionItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.versionItem.Text = "收费模式";
            this.versionItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.versionItem.TextSize = new System.Drawing.Size(48, 20);
            this.versionItem.TextToControlDistance = 20;
            // 
            // imagesItem
            // 
            this.imagesItem.Control = this.imagesPanel;
            this.imagesItem.CustomizationFormText = "图文-评星";
            this.imagesItem.Location = new System.Drawing.Point(362, 0);
            this.imagesItem.Name = "图文-评星";
            this.imagesItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.imagesItem.Size = new System.Drawing.Size(363, 25);
            this.imagesItem.Text = "图文-评星";
            this.imagesItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.imagesItem.TextSize = new System.Drawing.Size(48, 20);
            this.imagesItem.TextToControlDistance = 20;
            // 
            // chargeModeItem
            // 
            this.chargeModeItem.Control = this.chargeModePanel;
            this.chargeModeItem.CustomizationFormText = "图文-费用";
            this.chargeModeItem.Location = new System.Drawing.Point(362, 25);
            this.chargeModeItem.Name = "图文-费用";
            this.chargeModeItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.chargeModeItem.Size = new System.Drawing.Size(363, 25);
            this.chargeModeItem.Text = "图文-费用";
            this.chargeModeItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.chargeModeItem.TextSize = new System.Drawing.Size(48, 20);
            this.chargeModeItem.TextToControlDistance = 20;
            // 
            // modifyTimeItem
            // 
            this.modifyTimeItem.Control = this.modifyTimePanel;
            this.modifyTimeItem.CustomizationFormText = "图文-使用次数";
            this.modifyTimeItem.Location = new System.Drawing.Point(362, 75);
            this.modifyTimeItem.Name = "图文-使用次数";
            this.modifyTimeItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.modifyTimeItem.Size = new System.Drawing.Size(363, 25);
            this.modifyTimeItem.Text = "图文-使用次数";
            this.modifyTimeItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.modifyTimeItem.TextSize = new System.Drawing.Size(48, 20);
            this.modifyTimeItem.TextToControlDistance = 20;
            // 
            // useCountItem
            // 
            this.useCountItem.Control = this.useCountPanel;
            this.useCountItem.CustomizationFormText = "图文-可用";
            this.useCountItem.Location = new System.Drawing.Point(362, 50);
            this.useCountItem.Name = "图文-可用";
            this.useCountItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.useCountItem.Size = new System.Drawing.Size(363, 25);
            this.useCountItem.Text = "图文-可用";
            this.useCountItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.useCountItem.TextSize = new System.Drawing.Size(48, 20);
            this.useCountItem.TextToControlDistance = 20;
            // 
            // summaryItem
            // 
            this.summaryItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.summaryItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.summaryItem.Control = this.summaryPanel;
            this.summaryItem.CustomizationFormText = "详情";
            this.summaryItem.Location = new System.Drawing.Point(0, 100);
            this.summaryItem.Name = "标签-详情";
            this.summaryItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.summaryItem.Size = new System.Drawing.Size(725, 49);
            this.summaryItem.Text = "详情";
            this.summaryItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.summaryItem.TextSize = new System.Drawing.Size(48, 20);
            this.summaryItem.TextToControlDistance = 20;
            // 
            // ComputerToolShow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.ratePanel);
            this.Controls.Add(this.gridPanel);
            this.Name = "ComputerToolShow";
            this.Size = new System.Drawing.Size(950, 600);
            ((System.ComponentModel.ISupportInitialize)(this.memoDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMainImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ratePanel)).EndInit();
            this.ratePanel.ResumeLayout(false);
            this.ratePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPanel)).EndInit();
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoLayout)).EndInit();
            this.infoLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.useCountPanel)).EndInit();
            this.useCountPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modifyTimePanel)).EndInit();
            this.modifyTimePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagesPanel)).EndInit();
            this.imagesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chargeModePanel)).EndInit();
            this.chargeModePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.summaryPanel)).EndInit();
            this.summaryPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.versionPanel)).EndInit();
            this.versionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.companyPanel)).EndInit();
            this.companyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).EndInit();
            this.statusPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.codePanel)).EndInit();
            this.codePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.versionItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chargeModeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modifyTimeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.useCountItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryItem)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
