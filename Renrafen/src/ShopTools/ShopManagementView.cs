namespace ShopTools
{
    #region Using directives

    using DevExpress.XtraEditors;
    using TextEntities;
    using App.ToolItems;
    using MainView;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Business.Properties;
    using Renrafen.ToolBox.Business.View.WaitOperateUCL;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.Controls;
    using Renrafen.ToolBox.Tool;
    using Renrafen.ToolBox.ViewEntity;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using StartPagePresenters;
    using ProductView;
    using StringResources;
    using Alibaba.Api;
    #endregion

    internal class ShopManagementView : XtraUserControl, IMainView, IViewBase
    {
        private IContainer components;
        private PanelControl shopPanel;
        private GroupControl shopHeaderGroup;
        private SplitContainer mainSplit;
        private RenrafenDataGridViewWithCheckBox shopGrid;
        private PanelControl promotionPanel;
        private GroupControl promotionGroup;
        private SplitContainer topSplit;
        private GroupControl newsGroup;
        private WebBrowser newsBrowser;
        private SplitContainer shopSplit;
        private PictureEdit tipPicture;
        private LabelControl tipLabel;
        private SimpleButton addShopButton;
        private DataGridViewImageColumn sysImgColumn;
        private DataGridViewTextBoxColumn sysNameColumn;
        private DataGridViewTextBoxColumn acountColumn;
        private DataGridViewTextBoxColumn shopNameColumn;
        private DataGridViewTextBoxColumn orderVerColumn;
        private DataGridViewTextBoxColumn orderStateColumn;
        private DataGridViewTextBoxColumn orderDeadLineColumn;
        private DataGridViewTextBoxColumn stateInfoColumn;
        private DataGridViewLinkColumn orderLinkColumn;
        private DataGridViewLinkColumn viewShopLinkColumn;
        private DataGridViewLinkColumn refreshLinkColumn;
        private DataGridViewLinkColumn removeLinkColumn;
        private PanelControl newsPanel;
        private SimpleButton startPageButton;
        private SplitContainer toolsSplit;
        private GroupControl toolsGroup;
        private GroupControl tipsGroup;
        private ToolStrip toolStrip;
        private ToolStripDropDownButton platformDropDown;
        private ToolStripMenuItem platformTaobaoItem;
        private ToolStripMenuItem platformItem4;
        private ToolStripMenuItem platformItem5;
        private ToolStripMenuItem platformItem3;
        private ToolStripMenuItem platformItem6;
        private ToolStripMenuItem platformItem7;
        private ToolStripMenuItem platform1688Item;
        private ToolStripMenuItem spareItem1;
        private ToolStripMenuItem platformItem8;
        private ToolStripMenuItem platformItem9;
        private ToolStripSeparator platformSeparator1;
        private ToolStripSeparator platformSeparator2;
        private ToolStripMenuItem spareItem2;
        private ToolStripMenuItem spareItem3;
        private ToolStripMenuItem spareItem4;
        private ToolStripMenuItem spareItem5;
        private ToolStripDropDownButton secondDropDown;
        private ToolStripMenuItem secondItem1;
        private ToolStripMenuItem secondItem2;
        private ToolStripMenuItem secondItem3;
        private ToolStripMenuItem secondItem4;
        private ToolStripDropDownButton thirdDropDown;
        private ToolStripMenuItem thirdItem1;
        private ToolStripMenuItem thirdItem2;
        private ToolStripMenuItem thirdItem3;
        private ToolStripDropDownButton fourthDropDown;
        private ToolStripMenuItem fourthItem1;
        private ToolStripMenuItem fourthItem2;
        private ToolStripMenuItem fourthItem5;
        private ToolStripMenuItem fourthItem3;
        private ToolStripSeparator fourthSeparator;
        private ToolStripMenuItem fourthItem6;
        private ToolStripMenuItem fourthItem4;
        private ToolStripSeparator platformSeparator3;
        private ToolStripMenuItem platformItem15;
        private ToolStripMenuItem platformItem10;
        private ToolStripMenuItem platformItem11;
        private ToolStripMenuItem platformItem12;
        private PictureBox promotionPicture;
        private ToolStripMenuItem platformItem13;
        private ToolStripMenuItem platformItem14;

        /// <summary>
        /// 
        /// </summary>
        public ShopManagementView()
        {
            components = null;
            InitializeComponent();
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
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle orderStateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle orderDeadLineStyle = new DataGridViewCellStyle();
            this.shopPanel = new PanelControl();
            this.shopSplit = new SplitContainer();
            this.shopHeaderGroup = new GroupControl();
            this.startPageButton = new SimpleButton();
            this.tipLabel = new LabelControl();
            this.addShopButton = new SimpleButton();
            this.shopGrid = new RenrafenDataGridViewWithCheckBox();
            this.sysImgColumn = new DataGridViewImageColumn();
            this.sysNameColumn = new DataGridViewTextBoxColumn();
            this.acountColumn = new DataGridViewTextBoxColumn();
            this.shopNameColumn = new DataGridViewTextBoxColumn();
            this.orderVerColumn = new DataGridViewTextBoxColumn();
            this.orderStateColumn = new DataGridViewTextBoxColumn();
            this.orderDeadLineColumn = new DataGridViewTextBoxColumn();
            this.stateInfoColumn = new DataGridViewTextBoxColumn();
            this.orderLinkColumn = new DataGridViewLinkColumn();
            this.viewShopLinkColumn = new DataGridViewLinkColumn();
            this.refreshLinkColumn = new DataGridViewLinkColumn();
            this.removeLinkColumn = new DataGridViewLinkColumn();
            this.mainSplit = new SplitContainer();
            this.topSplit = new SplitContainer();
            this.toolsSplit = new SplitContainer();
            this.toolsGroup = new GroupControl();
            this.toolStrip = new ToolStrip();
            this.tipsGroup = new GroupControl();
            this.newsPanel = new PanelControl();
            this.newsGroup = new GroupControl();
            this.newsBrowser = new WebBrowser();
            this.promotionPanel = new PanelControl();
            this.promotionGroup = new GroupControl();
            this.platformDropDown = new ToolStripDropDownButton();
            this.platformTaobaoItem = new ToolStripMenuItem();
            this.platform1688Item = new ToolStripMenuItem();
            this.platformItem3 = new ToolStripMenuItem();
            this.platformSeparator1 = new ToolStripSeparator();
            this.platformItem4 = new ToolStripMenuItem();
            this.platformItem5 = new ToolStripMenuItem();
            this.platformSeparator2 = new ToolStripSeparator();
            this.platformItem6 = new ToolStripMenuItem();
            this.platformItem7 = new ToolStripMenuItem();
            this.platformItem8 = new ToolStripMenuItem();
            this.platformItem9 = new ToolStripMenuItem();
            this.platformItem10 = new ToolStripMenuItem();
            this.platformItem11 = new ToolStripMenuItem();
            this.platformItem12 = new ToolStripMenuItem();
            this.platformItem13 = new ToolStripMenuItem();
            this.platformItem14 = new ToolStripMenuItem();
            this.platformSeparator3 = new ToolStripSeparator();
            this.platformItem15 = new ToolStripMenuItem();
            this.secondDropDown = new ToolStripDropDownButton();
            this.secondItem1 = new ToolStripMenuItem();
            this.secondItem2 = new ToolStripMenuItem();
            this.secondItem3 = new ToolStripMenuItem();
            this.secondItem4 = new ToolStripMenuItem();
            this.thirdDropDown = new ToolStripDropDownButton();
            this.thirdItem1 = new ToolStripMenuItem();
            this.thirdItem2 = new ToolStripMenuItem();
            this.thirdItem3 = new ToolStripMenuItem();
            this.fourthDropDown = new ToolStripDropDownButton();
            this.fourthItem1 = new ToolStripMenuItem();
            this.fourthItem2 = new ToolStripMenuItem();
            this.fourthItem3 = new ToolStripMenuItem();
            this.fourthItem4 = new ToolStripMenuItem();
            this.fourthSeparator = new ToolStripSeparator();
            this.fourthItem5 = new ToolStripMenuItem();
            this.fourthItem6 = new ToolStripMenuItem();
            this.promotionPicture = new PictureBox();
            this.tipPicture = new PictureEdit();
            this.spareItem1 = new ToolStripMenuItem();
            this.spareItem2 = new ToolStripMenuItem();
            this.spareItem3 = new ToolStripMenuItem();
            this.spareItem4 = new ToolStripMenuItem();
            this.spareItem5 = new ToolStripMenuItem();
            ((ISupportInitialize)(this.shopPanel)).BeginInit();
            this.shopPanel.SuspendLayout();
            this.shopSplit.Panel1.SuspendLayout();
            this.shopSplit.Panel2.SuspendLayout();
            this.shopSplit.SuspendLayout();
            ((ISupportInitialize)(this.shopHeaderGroup)).BeginInit();
            this.shopHeaderGroup.SuspendLayout();
            ((ISupportInitialize)(this.shopGrid)).BeginInit();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.topSplit.Panel1.SuspendLayout();
            this.topSplit.Panel2.SuspendLayout();
            this.topSplit.SuspendLayout();
            this.toolsSplit.Panel1.SuspendLayout();
            this.toolsSplit.Panel2.SuspendLayout();
            this.toolsSplit.SuspendLayout();
            ((ISupportInitialize)(this.toolsGroup)).BeginInit();
            this.toolsGroup.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((ISupportInitialize)(this.tipsGroup)).BeginInit();
            ((ISupportInitialize)(this.newsPanel)).BeginInit();
            this.newsPanel.SuspendLayout();
            ((ISupportInitialize)(this.newsGroup)).BeginInit();
            this.newsGroup.SuspendLayout();
            ((ISupportInitialize)(this.promotionPanel)).BeginInit();
            this.promotionPanel.SuspendLayout();
            ((ISupportInitialize)(this.promotionGroup)).BeginInit();
            this.promotionGroup.SuspendLayout();
            ((ISupportInitialize)(this.promotionPicture)).BeginInit();
            ((ISupportInitialize)(this.tipPicture.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // shopPanel
            // 
            this.shopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shopPanel.Controls.Add(this.shopSplit);
            this.shopPanel.Dock = DockStyle.Fill;
            this.shopPanel.Location = new Point(0, 0);
            this.shopPanel.Name = StringTable.GetString(57794);
            this.shopPanel.Padding = new Padding(3, 0, 3, 3);
            this.shopPanel.Size = new Size(950, 203);
            this.shopPanel.TabIndex = 1;
            // 
            // shopSplit
            // 
            this.shopSplit.Dock = DockStyle.Fill;
            this.shopSplit.FixedPanel = FixedPanel.Panel1;
            this.shopSplit.Location = new Point(3, 0);
            this.shopSplit.Name = StringTable.GetString(57824);
            this.shopSplit.Orientation = Orientation.Horizontal;
            this.shopSplit.Panel1.Controls.Add(this.shopHeaderGroup);
            this.shopSplit.Panel2.Controls.Add(this.shopGrid);
            this.shopSplit.Size = new Size(944, 200);
            this.shopSplit.SplitterDistance = 55;
            this.shopSplit.SplitterWidth = 1;
            this.shopSplit.TabIndex = 1;
            // 
            // shopHeaderGroup
            // 
            this.shopHeaderGroup.Controls.Add(this.startPageButton);
            this.shopHeaderGroup.Controls.Add(this.tipPicture);
            this.shopHeaderGroup.Controls.Add(this.tipLabel);
            this.shopHeaderGroup.Controls.Add(this.addShopButton);
            this.shopHeaderGroup.Dock = DockStyle.Fill;
            this.shopHeaderGroup.Location = new Point(0, 0);
            this.shopHeaderGroup.Name = StringTable.GetString(57858);
            this.shopHeaderGroup.Size = new Size(944, 55);
            this.shopHeaderGroup.TabIndex = 0;
            this.shopHeaderGroup.Text = StringTable.GetString(57884);
            this.shopHeaderGroup.SizeChanged += new EventHandler(this.shopHeaderGroup_SizeChanged);
            // 
            // startPageButton
            // 
            this.startPageButton.Dock = DockStyle.Right;
            this.startPageButton.Location = new Point(864, 21);
            this.startPageButton.Name = StringTable.GetString(57896);
            this.startPageButton.Size = new Size(78, 32);
            this.startPageButton.TabIndex = 7;
            this.startPageButton.Text = StringTable.GetString(57928);
            this.startPageButton.Click += new EventHandler(this.startPageButton_Click);
            // 
            // tipLabel
            // 
            this.tipLabel.Location = new Point(36, 30);
            this.tipLabel.Name = StringTable.GetString(48);
            this.tipLabel.Size = new Size(312, 14);
            this.tipLabel.TabIndex = 5;
            this.tipLabel.Text = StringTable.GetString(57940);
            // 
            // addShopButton
            // 
            this.addShopButton.Location = new Point(375, 24);
            this.addShopButton.Name = StringTable.GetString(45588);
            this.addShopButton.Size = new Size(78, 27);
            this.addShopButton.TabIndex = 4;
            this.addShopButton.Text = StringTable.GetString(43638);
            this.addShopButton.Click += new EventHandler(this.addShopButton_Click);
            // 
            // shopGrid
            // 
            this.shopGrid.AllowUserToAddRows = false;
            this.shopGrid.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = SystemColors.Info;
            this.shopGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.shopGrid.BackgroundColor = Color.White;
            this.shopGrid.BorderStyle = BorderStyle.None;
            this.shopGrid.CheckBoxColumnVisible = true;
            this.shopGrid.CheckedChangedWithRowSelected = true;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font(StringTable.GetString(106), 9f);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.shopGrid.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.shopGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.shopGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.sysImgColumn,
                this.sysNameColumn,
                this.acountColumn,
                this.shopNameColumn,
                this.orderVerColumn,
                this.orderStateColumn,
                this.orderDeadLineColumn,
                this.stateInfoColumn,
                this.orderLinkColumn,
                this.viewShopLinkColumn,
                this.refreshLinkColumn,
                this.removeLinkColumn});
            this.shopGrid.DispalyTotalInfo = true;
            this.shopGrid.Dock = DockStyle.Fill;
            this.shopGrid.Location = new Point(0, 0);
            this.shopGrid.Name = StringTable.GetString(45630);
            this.shopGrid.ReadOnly = true;
            this.shopGrid.RowHeadersWidth = 65;
            this.shopGrid.RowTemplate.Height = 18;
            this.shopGrid.RowTemplate.Resizable = DataGridViewTriState.False;
            this.shopGrid.ScrollBars = ScrollBars.Vertical;
            this.shopGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.shopGrid.Size = new Size(944, 144);
            this.shopGrid.TabIndex = 1;
            this.shopGrid.CellContentClick += new DataGridViewCellEventHandler(this.shopGrid_CellContentClick);
            // 
            // sysImgColumn
            // 
            this.sysImgColumn.HeaderText = "";
            this.sysImgColumn.Name = StringTable.GetString(45648);
            this.sysImgColumn.ReadOnly = true;
            this.sysImgColumn.Width = 30;
            // 
            // sysNameColumn
            // 
            this.sysNameColumn.HeaderText = StringTable.GetString(58004);
            this.sysNameColumn.Name = StringTable.GetString(7398);
            this.sysNameColumn.ReadOnly = true;
            this.sysNameColumn.Width = 60;
            // 
            // acountColumn
            // 
            this.acountColumn.HeaderText = StringTable.GetString(45708);
            this.acountColumn.Name = StringTable.GetString(45720);
            this.acountColumn.ReadOnly = true;
            this.acountColumn.Width = 80;
            // 
            // shopNameColumn
            // 
            this.shopNameColumn.HeaderText = StringTable.GetString(45676);
            this.shopNameColumn.Name = StringTable.GetString(45688);
            this.shopNameColumn.ReadOnly = true;
            this.shopNameColumn.Width = 120;
            // 
            // orderVerColumn
            // 
            this.orderVerColumn.HeaderText = StringTable.GetString(58012);
            this.orderVerColumn.Name = StringTable.GetString(58024);
            this.orderVerColumn.ReadOnly = true;
            this.orderVerColumn.Width = 80;
            // 
            // orderStateColumn
            // 
            orderStateStyle.ForeColor = Color.Black;
            orderStateStyle.SelectionForeColor = Color.White;
            this.orderStateColumn.DefaultCellStyle = orderStateStyle;
            this.orderStateColumn.HeaderText = StringTable.GetString(58044);
            this.orderStateColumn.Name = StringTable.GetString(58056);
            this.orderStateColumn.ReadOnly = true;
            this.orderStateColumn.Width = 80;
            // 
            // orderDeadLineColumn
            // 
            orderDeadLineStyle.ForeColor = Color.Black;
            orderDeadLineStyle.SelectionForeColor = Color.White;
            this.orderDeadLineColumn.DefaultCellStyle = orderDeadLineStyle;
            this.orderDeadLineColumn.HeaderText = StringTable.GetString(58080);
            this.orderDeadLineColumn.Name = StringTable.GetString(58092);
            this.orderDeadLineColumn.ReadOnly = true;
            // 
            // stateInfoColumn
            // 
            this.stateInfoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.stateInfoColumn.HeaderText = StringTable.GetString(58112);
            this.stateInfoColumn.Name = StringTable.GetString(45798);
            this.stateInfoColumn.ReadOnly = true;
            // 
            // orderLinkColumn
            // 
            this.orderLinkColumn.HeaderText = "";
            this.orderLinkColumn.Name = StringTable.GetString(58120);
            this.orderLinkColumn.ReadOnly = true;
            this.orderLinkColumn.Width = 60;
            // 
            // viewShopLinkColumn
            // 
            this.viewShopLinkColumn.HeaderText = "";
            this.viewShopLinkColumn.Name = StringTable.GetString(45820);
            this.viewShopLinkColumn.ReadOnly = true;
            this.viewShopLinkColumn.Width = 80;
            // 
            // refreshLinkColumn
            // 
            this.refreshLinkColumn.HeaderText = "";
            this.refreshLinkColumn.Name = StringTable.GetString(45840);
            this.refreshLinkColumn.ReadOnly = true;
            this.refreshLinkColumn.Width = 60;
            // 
            // removeLinkColumn
            // 
            this.removeLinkColumn.HeaderText = "";
            this.removeLinkColumn.Name = StringTable.GetString(45864);
            this.removeLinkColumn.ReadOnly = true;
            this.removeLinkColumn.Width = 60;
            // 
            // mainSplit
            // 
            this.mainSplit.Dock = DockStyle.Fill;
            this.mainSplit.FixedPanel = FixedPanel.Panel2;
            this.mainSplit.IsSplitterFixed = true;
            this.mainSplit.Location = new Point(0, 0);
            this.mainSplit.Name = StringTable.GetString(5856);
            this.mainSplit.Orientation = Orientation.Horizontal;
            this.mainSplit.Panel1.Controls.Add(this.topSplit);
            this.mainSplit.Panel2.Controls.Add(this.shopPanel);
            this.mainSplit.Size = new Size(950, 600);
            this.mainSplit.SplitterDistance = 396;
            this.mainSplit.SplitterWidth = 1;
            this.mainSplit.TabIndex = 3;
            // 
            // topSplit
            // 
            this.topSplit.Dock = DockStyle.Fill;
            this.topSplit.FixedPanel = FixedPanel.Panel2;
            this.topSplit.Location = new Point(0, 0);
            this.topSplit.Name = StringTable.GetString(16592);
            this.topSplit.Panel1.Controls.Add(this.toolsSplit);
            this.topSplit.Panel2.Controls.Add(this.newsPanel);
            this.topSplit.Panel2.Controls.Add(this.promotionPanel);
            this.topSplit.Panel2.Padding = new Padding(0, 3, 3, 0);
            this.topSplit.Size = new Size(950, 396);
            this.topSplit.SplitterDistance = 723;
            this.topSplit.SplitterWidth = 1;
            this.topSplit.TabIndex = 9;
            // 
            // toolsSplit
            // 
            this.toolsSplit.BackColor = Color.Transparent;
            this.toolsSplit.Dock = DockStyle.Fill;
            this.toolsSplit.FixedPanel = FixedPanel.Panel1;
            this.toolsSplit.IsSplitterFixed = true;
            this.toolsSplit.Location = new Point(0, 0);
            this.toolsSplit.Margin = new Padding(0);
            this.toolsSplit.Name = StringTable.GetString(58138);
            this.toolsSplit.Orientation = Orientation.Horizontal;
            this.toolsSplit.Panel1.Controls.Add(this.toolsGroup);
            this.toolsSplit.Panel1.Padding = new Padding(3, 3, 3, 0);
            this.toolsSplit.Panel2.Controls.Add(this.tipsGroup);
            this.toolsSplit.Panel2.Padding = new Padding(3, 0, 3, 3);
            this.toolsSplit.Size = new Size(723, 396);
            this.toolsSplit.SplitterDistance = 165;
            this.toolsSplit.TabIndex = 3;
            // 
            // toolsGroup
            // 
            this.toolsGroup.Controls.Add(this.toolStrip);
            this.toolsGroup.Dock = DockStyle.Fill;
            this.toolsGroup.Location = new Point(3, 3);
            this.toolsGroup.Margin = new Padding(0);
            this.toolsGroup.Name = StringTable.GetString(58172);
            this.toolsGroup.Size = new Size(717, 162);
            this.toolsGroup.TabIndex = 1;
            this.toolsGroup.Text = StringTable.GetString(58202);
            // 
            // toolStrip
            // 
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = Color.Transparent;
            this.toolStrip.BackgroundImageLayout = ImageLayout.None;
            this.toolStrip.CanOverflow = false;
            this.toolStrip.Dock = DockStyle.Fill;
            this.toolStrip.GripMargin = new Padding(0);
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(64, 64);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.platformDropDown,
                this.secondDropDown,
                this.thirdDropDown,
                this.fourthDropDown});
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new Point(2, 21);
            this.toolStrip.Name = StringTable.GetString(58214);
            this.toolStrip.Padding = new Padding(0);
            this.toolStrip.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip.Size = new Size(713, 139);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = StringTable.GetString(58242);
            // 
            // tipsGroup
            // 
            this.tipsGroup.Dock = DockStyle.Fill;
            this.tipsGroup.Location = new Point(3, 0);
            this.tipsGroup.Name = StringTable.GetString(58266);
            this.tipsGroup.Size = new Size(717, 224);
            this.tipsGroup.TabIndex = 1;
            this.tipsGroup.Text = StringTable.GetString(58296);
            // 
            // newsPanel
            // 
            this.newsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.newsPanel.Controls.Add(this.newsGroup);
            this.newsPanel.Dock = DockStyle.Fill;
            this.newsPanel.Location = new Point(0, 165);
            this.newsPanel.Name = StringTable.GetString(58308);
            this.newsPanel.Padding = new Padding(0, 3, 0, 3);
            this.newsPanel.Size = new Size(223, 231);
            this.newsPanel.TabIndex = 10;
            // 
            // newsGroup
            // 
            this.newsGroup.Controls.Add(this.newsBrowser);
            this.newsGroup.Dock = DockStyle.Fill;
            this.newsGroup.Location = new Point(0, 3);
            this.newsGroup.Margin = new Padding(3, 3, 3, 0);
            this.newsGroup.Name = StringTable.GetString(58330);
            this.newsGroup.Size = new Size(223, 225);
            this.newsGroup.TabIndex = 9;
            this.newsGroup.Text = StringTable.GetString(58362);
            // 
            // newsBrowser
            // 
            this.newsBrowser.Dock = DockStyle.Fill;
            this.newsBrowser.Location = new Point(2, 21);
            this.newsBrowser.Margin = new Padding(3, 3, 3, 0);
            this.newsBrowser.MinimumSize = new Size(20, 20);
            this.newsBrowser.Name = StringTable.GetString(16872);
            this.newsBrowser.ScriptErrorsSuppressed = true;
            this.newsBrowser.ScrollBarsEnabled = false;
            this.newsBrowser.Size = new Size(219, 202);
            this.newsBrowser.TabIndex = 1;
            // 
            // promotionPanel
            // 
            this.promotionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.promotionPanel.Controls.Add(this.promotionGroup);
            this.promotionPanel.Dock = DockStyle.Top;
            this.promotionPanel.Location = new Point(0, 3);
            this.promotionPanel.Name = StringTable.GetString(58374);
            this.promotionPanel.Size = new Size(223, 162);
            this.promotionPanel.TabIndex = 7;
            // 
            // promotionGroup
            // 
            this.promotionGroup.Controls.Add(this.promotionPicture);
            this.promotionGroup.Dock = DockStyle.Fill;
            this.promotionGroup.Location = new Point(0, 0);
            this.promotionGroup.Margin = new Padding(3, 3, 3, 0);
            this.promotionGroup.Name = StringTable.GetString(58416);
            this.promotionGroup.Size = new Size(223, 162);
            this.promotionGroup.TabIndex = 0;
            this.promotionGroup.Text = StringTable.GetString(58446);
            // 
            // platformDropDown
            // 
            this.platformDropDown.AutoToolTip = false;
            this.platformDropDown.BackgroundImageLayout = ImageLayout.Center;
            this.platformDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                this.platformTaobaoItem,
                this.platform1688Item,
                this.platformItem3,
                this.platformSeparator1,
                this.platformItem4,
                this.platformItem5,
                this.platformSeparator2,
                this.platformItem6,
                this.platformItem7,
                this.platformItem8,
                this.platformItem9,
                this.platformItem10,
                this.platformItem11,
                this.platformItem12,
                this.platformItem13,
                this.platformItem14,
                this.platformSeparator3,
                this.platformItem15});
            this.platformDropDown.Image = Resources.PlatformIcon;
            this.platformDropDown.ImageTransparentColor = Color.Magenta;
            this.platformDropDown.Margin = new Padding(30, 20, 0, 35);
            this.platformDropDown.Name = StringTable.GetString(58462);
            this.platformDropDown.Overflow = ToolStripItemOverflow.Never;
            this.platformDropDown.ShowDropDownArrow = false;
            this.platformDropDown.Size = new Size(68, 84);
            this.platformDropDown.Text = StringTable.GetString(58514);
            this.platformDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // platformTaobaoItem
            // 
            this.platformTaobaoItem.AutoSize = false;
            this.platformTaobaoItem.Image = Resources.TaobaoIcon;
            this.platformTaobaoItem.ImageScaling = ToolStripItemImageScaling.None;
            this.platformTaobaoItem.Name = StringTable.GetString(58526);
            this.platformTaobaoItem.Size = new Size(201, 22);
            this.platformTaobaoItem.Text = StringTable.GetString(58546);
            this.platformTaobaoItem.ToolTipText = StringTable.GetString(58566);
            this.platformTaobaoItem.Click += new EventHandler(this.platformTaobaoItem_Click);
            // 
            // platform1688Item
            // 
            this.platform1688Item.AutoSize = false;
            this.platform1688Item.Image = Resources.AlibabaIcon;
            this.platform1688Item.ImageScaling = ToolStripItemImageScaling.None;
            this.platform1688Item.Name = StringTable.GetString(58600);
            this.platform1688Item.Size = new Size(164, 22);
            this.platform1688Item.Text = StringTable.GetString(58622);
            this.platform1688Item.ToolTipText = StringTable.GetString(58640);
            this.platform1688Item.Click += new EventHandler(this.platform1688Item_Click);
            // 
            // platformItem3
            // 
            this.platformItem3.AutoSize = false;
            this.platformItem3.Image = Resources.PlatformItem3Icon;
            this.platformItem3.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem3.Name = StringTable.GetString(58672);
            this.platformItem3.Size = new Size(164, 22);
            this.platformItem3.Text = StringTable.GetString(58686);
            this.platformItem3.ToolTipText = StringTable.GetString(58706);
            // 
            // platformSeparator1
            // 
            this.platformSeparator1.Name = StringTable.GetString(58738);
            this.platformSeparator1.Size = new Size(161, 6);
            // 
            // platformItem4
            // 
            this.platformItem4.AutoSize = false;
            this.platformItem4.Image = Resources.PlatformItem4Icon;
            this.platformItem4.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem4.Name = StringTable.GetString(58776);
            this.platformItem4.Size = new Size(153, 22);
            this.platformItem4.Text = StringTable.GetString(58796);
            this.platformItem4.ToolTipText = StringTable.GetString(58810);
            // 
            // platformItem5
            // 
            this.platformItem5.AutoSize = false;
            this.platformItem5.Image = Resources.PlatformItem5Icon;
            this.platformItem5.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem5.Name = StringTable.GetString(58838);
            this.platformItem5.Size = new Size(157, 22);
            this.platformItem5.Text = StringTable.GetString(58850);
            this.platformItem5.ToolTipText = StringTable.GetString(58864);
            // 
            // platformSeparator2
            // 
            this.platformSeparator2.Name = StringTable.GetString(58892);
            this.platformSeparator2.Size = new Size(161, 6);
            // 
            // platformItem6
            // 
            this.platformItem6.Image = Resources.PlatformItem6Icon;
            this.platformItem6.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem6.Name = StringTable.GetString(58922);
            this.platformItem6.Size = new Size(164, 22);
            this.platformItem6.Text = StringTable.GetString(58942);
            this.platformItem6.ToolTipText = StringTable.GetString(58958);
            // 
            // platformItem7
            // 
            this.platformItem7.AutoSize = false;
            this.platformItem7.Image = Resources.PlatformItem7Icon;
            this.platformItem7.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem7.Name = StringTable.GetString(58992);
            this.platformItem7.Size = new Size(164, 22);
            this.platformItem7.Text = StringTable.GetString(59012);
            // 
            // platformItem8
            // 
            this.platformItem8.AutoSize = false;
            this.platformItem8.Image = Resources.PlatformItem8Icon;
            this.platformItem8.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem8.Name = StringTable.GetString(59026);
            this.platformItem8.Size = new Size(176, 22);
            this.platformItem8.Text = StringTable.GetString(59044);
            this.platformItem8.ToolTipText = StringTable.GetString(59062);
            // 
            // platformItem9
            // 
            this.platformItem9.AutoSize = false;
            this.platformItem9.Image = Resources.PlatformItem9Icon;
            this.platformItem9.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem9.Name = StringTable.GetString(59094);
            this.platformItem9.Size = new Size(164, 22);
            this.platformItem9.Text = StringTable.GetString(59108);
            this.platformItem9.ToolTipText = StringTable.GetString(59124);
            // 
            // platformItem10
            // 
            this.platformItem10.Image = Resources.PlatformItem10Icon;
            this.platformItem10.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem10.Name = StringTable.GetString(59154);
            this.platformItem10.Size = new Size(164, 22);
            this.platformItem10.Text = StringTable.GetString(59168);
            // 
            // platformItem11
            // 
            this.platformItem11.AutoSize = false;
            this.platformItem11.Image = Resources.PlatformItem11Icon;
            this.platformItem11.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem11.Name = StringTable.GetString(59184);
            this.platformItem11.Size = new Size(164, 22);
            this.platformItem11.Text = StringTable.GetString(59212);
            this.platformItem11.ToolTipText = StringTable.GetString(59230);
            // 
            // platformItem12
            // 
            this.platformItem12.AutoSize = false;
            this.platformItem12.Image = Resources.PlatformItem12Icon;
            this.platformItem12.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem12.Name = StringTable.GetString(59268);
            this.platformItem12.Size = new Size(164, 22);
            this.platformItem12.Text = StringTable.GetString(59292);
            this.platformItem12.ToolTipText = StringTable.GetString(59310);
            // 
            // platformItem13
            // 
            this.platformItem13.Image = Resources.PlatformItem13Icon;
            this.platformItem13.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem13.Name = StringTable.GetString(59344);
            this.platformItem13.Size = new Size(164, 22);
            this.platformItem13.Text = StringTable.GetString(59376);
            // 
            // platformItem14
            // 
            this.platformItem14.Image = Resources.PlatformItem14Icon;
            this.platformItem14.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem14.Name = StringTable.GetString(59390);
            this.platformItem14.Size = new Size(164, 22);
            this.platformItem14.Text = StringTable.GetString(59412);
            // 
            // platformSeparator3
            // 
            this.platformSeparator3.Name = StringTable.GetString(59428);
            this.platformSeparator3.Size = new Size(161, 6);
            // 
            // platformItem15
            // 
            this.platformItem15.Image = Resources.PlatformItem15Icon;
            this.platformItem15.ImageScaling = ToolStripItemImageScaling.None;
            this.platformItem15.Name = StringTable.GetString(59470);
            this.platformItem15.Size = new Size(164, 22);
            this.platformItem15.Text = StringTable.GetString(59494);
            this.platformItem15.ToolTipText = StringTable.GetString(59508);
            // 
            // secondDropDown
            // 
            this.secondDropDown.AutoToolTip = false;
            this.secondDropDown.BackgroundImageLayout = ImageLayout.Center;
            this.secondDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                this.secondItem1,
                this.secondItem2,
                this.secondItem3,
                this.secondItem4});
            this.secondDropDown.Image = Resources.SecondGroupIcon;
            this.secondDropDown.ImageTransparentColor = Color.Magenta;
            this.secondDropDown.Margin = new Padding(30, 20, 0, 35);
            this.secondDropDown.Name = StringTable.GetString(59562);
            this.secondDropDown.Overflow = ToolStripItemOverflow.Never;
            this.secondDropDown.ShowDropDownArrow = false;
            this.secondDropDown.Size = new Size(68, 84);
            this.secondDropDown.Text = StringTable.GetString(59586);
            this.secondDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // secondItem1
            // 
            this.secondItem1.Image = Resources.TaobaoIcon;
            this.secondItem1.ImageScaling = ToolStripItemImageScaling.None;
            this.secondItem1.Name = StringTable.GetString(59598);
            this.secondItem1.Size = new Size(169, 22);
            this.secondItem1.Text = StringTable.GetString(59622);
            this.secondItem1.ToolTipText = StringTable.GetString(59644);
            // 
            // secondItem2
            // 
            this.secondItem2.Image = Resources.PlatformItem4Icon;
            this.secondItem2.ImageScaling = ToolStripItemImageScaling.None;
            this.secondItem2.Name = StringTable.GetString(59712);
            this.secondItem2.Size = new Size(169, 22);
            this.secondItem2.Text = StringTable.GetString(59736);
            this.secondItem2.ToolTipText = StringTable.GetString(59752);
            // 
            // secondItem3
            // 
            this.secondItem3.Image = Resources.PlatformItem5Icon;
            this.secondItem3.ImageScaling = ToolStripItemImageScaling.None;
            this.secondItem3.Name = StringTable.GetString(59816);
            this.secondItem3.Size = new Size(169, 22);
            this.secondItem3.Text = StringTable.GetString(59852);
            this.secondItem3.ToolTipText = StringTable.GetString(59868);
            // 
            // secondItem4
            // 
            this.secondItem4.Image = Resources.AlibabaIcon;
            this.secondItem4.ImageScaling = ToolStripItemImageScaling.None;
            this.secondItem4.Name = StringTable.GetString(59924);
            this.secondItem4.Size = new Size(169, 22);
            this.secondItem4.Text = StringTable.GetString(59950);
            this.secondItem4.ToolTipText = StringTable.GetString(59970);
            // 
            // thirdDropDown
            // 
            this.thirdDropDown.AutoToolTip = false;
            this.thirdDropDown.BackgroundImageLayout = ImageLayout.Center;
            this.thirdDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                this.thirdItem1,
                this.thirdItem2,
                this.thirdItem3});
            this.thirdDropDown.Image = Resources.ThirdGroupIcon;
            this.thirdDropDown.ImageTransparentColor = Color.Magenta;
            this.thirdDropDown.Margin = new Padding(30, 20, 0, 35);
            this.thirdDropDown.Name = StringTable.GetString(60034);
            this.thirdDropDown.Overflow = ToolStripItemOverflow.Never;
            this.thirdDropDown.ShowDropDownArrow = false;
            this.thirdDropDown.Size = new Size(68, 84);
            this.thirdDropDown.Text = StringTable.GetString(60062);
            this.thirdDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // thirdItem1
            // 
            this.thirdItem1.Image = Resources.TaobaoIcon;
            this.thirdItem1.ImageScaling = ToolStripItemImageScaling.None;
            this.thirdItem1.Name = StringTable.GetString(60074);
            this.thirdItem1.Size = new Size(176, 22);
            this.thirdItem1.Text = StringTable.GetString(60102);
            this.thirdItem1.ToolTipText = StringTable.GetString(60120);
            // 
            // thirdItem2
            // 
            this.thirdItem2.Image = Resources.PlatformItem4Icon;
            this.thirdItem2.ImageScaling = ToolStripItemImageScaling.None;
            this.thirdItem2.Name = StringTable.GetString(60184);
            this.thirdItem2.Size = new Size(176, 22);
            this.thirdItem2.Text = StringTable.GetString(60212);
            this.thirdItem2.ToolTipText = StringTable.GetString(60230);
            // 
            // thirdItem3
            // 
            this.thirdItem3.Image = Resources.AlibabaIcon;
            this.thirdItem3.ImageScaling = ToolStripItemImageScaling.None;
            this.thirdItem3.Name = StringTable.GetString(60286);
            this.thirdItem3.Size = new Size(176, 22);
            this.thirdItem3.Text = StringTable.GetString(60316);
            this.thirdItem3.ToolTipText = StringTable.GetString(60338);
            // 
            // fourthDropDown
            // 
            this.fourthDropDown.AutoToolTip = false;
            this.fourthDropDown.BackgroundImageLayout = ImageLayout.Center;
            this.fourthDropDown.DropDownItems.AddRange(new ToolStripItem[] {
                this.fourthItem1,
                this.fourthItem2,
                this.fourthItem3,
                this.fourthItem4,
                this.fourthSeparator,
                this.fourthItem5,
                this.fourthItem6});
            this.fourthDropDown.Image = Resources.FourthGroupIcon;
            this.fourthDropDown.ImageTransparentColor = Color.Magenta;
            this.fourthDropDown.Margin = new Padding(30, 20, 0, 35);
            this.fourthDropDown.Name = StringTable.GetString(60390);
            this.fourthDropDown.Overflow = ToolStripItemOverflow.Never;
            this.fourthDropDown.ShowDropDownArrow = false;
            this.fourthDropDown.Size = new Size(68, 84);
            this.fourthDropDown.Text = StringTable.GetString(47142);
            this.fourthDropDown.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // fourthItem1
            // 
            this.fourthItem1.Image = Resources.FourthItem1Icon;
            this.fourthItem1.ImageScaling = ToolStripItemImageScaling.None;
            this.fourthItem1.Name = StringTable.GetString(60416);
            this.fourthItem1.Size = new Size(176, 22);
            this.fourthItem1.Text = StringTable.GetString(60442);
            this.fourthItem1.ToolTipText = StringTable.GetString(60460);
            // 
            // fourthItem2
            // 
            this.fourthItem2.Image = Resources.FourthItem2Icon;
            this.fourthItem2.ImageScaling = ToolStripItemImageScaling.None;
            this.fourthItem2.Name = StringTable.GetString(60504);
            this.fourthItem2.Size = new Size(176, 22);
            this.fourthItem2.Text = StringTable.GetString(60528);
            this.fourthItem2.ToolTipText = StringTable.GetString(60546);
            // 
            // fourthItem3
            // 
            this.fourthItem3.Image = Resources.FourthItem3Icon;
            this.fourthItem3.ImageScaling = ToolStripItemImageScaling.None;
            this.fourthItem3.Name = StringTable.GetString(60590);
            this.fourthItem3.Size = new Size(176, 22);
            this.fourthItem3.Text = StringTable.GetString(60620);
            this.fourthItem3.ToolTipText = StringTable.GetString(60642);
            // 
            // fourthItem4
            // 
            this.fourthItem4.Image = Resources.FourthItem4Icon;
            this.fourthItem4.ImageScaling = ToolStripItemImageScaling.None;
            this.fourthItem4.Name = StringTable.GetString(60690);
            this.fourthItem4.Size = new Size(176, 22);
            this.fourthItem4.Text = StringTable.GetString(60720);
            this.fourthItem4.ToolTipText = StringTable.GetString(60742);
            // 
            // fourthSeparator
            // 
            this.fourthSeparator.Name = StringTable.GetString(60800);
            this.fourthSeparator.Size = new Size(173, 6);
            // 
            // fourthItem5
            // 
            this.fourthItem5.Image = Resources.FourthItem5Icon;
            this.fourthItem5.ImageScaling = ToolStripItemImageScaling.None;
            this.fourthItem5.Name = StringTable.GetString(60822);
            this.fourthItem5.Size = new Size(176, 22);
            this.fourthItem5.Text = StringTable.GetString(60860);
            this.fourthItem5.ToolTipText = StringTable.GetString(60876);
            // 
            // fourthItem6
            // 
            this.fourthItem6.Image = Resources.FourthItem6Icon;
            this.fourthItem6.ImageScaling = ToolStripItemImageScaling.None;
            this.fourthItem6.Name = StringTable.GetString(60924);
            this.fourthItem6.Size = new Size(176, 22);
            this.fourthItem6.Text = StringTable.GetString(60954);
            this.fourthItem6.ToolTipText = StringTable.GetString(60972);
            // 
            // promotionPicture
            // 
            this.promotionPicture.Cursor = Cursors.Hand;
            this.promotionPicture.Dock = DockStyle.Fill;
            this.promotionPicture.Location = new Point(2, 21);
            this.promotionPicture.Margin = new Padding(0);
            this.promotionPicture.Name = StringTable.GetString(61046);
            this.promotionPicture.Size = new Size(219, 139);
            this.promotionPicture.TabIndex = 0;
            this.promotionPicture.TabStop = false;
            this.promotionPicture.Click += new EventHandler(this.promotionPicture_Click);
            // 
            // tipPicture
            // 
            this.tipPicture.EditValue = Resources.TipIcon;
            this.tipPicture.Location = new Point(11, 28);
            this.tipPicture.Name = StringTable.GetString(12080);
            this.tipPicture.Properties.Appearance.BackColor = Color.Transparent;
            this.tipPicture.Properties.Appearance.Options.UseBackColor = true;
            this.tipPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipPicture.Properties.ShowMenu = false;
            this.tipPicture.Size = new Size(22, 19);
            this.tipPicture.TabIndex = 6;
            // 
            // spareItem1
            // 
            this.spareItem1.AutoSize = false;
            this.spareItem1.Image = Resources.PlatformItem8Icon;
            this.spareItem1.ImageScaling = ToolStripItemImageScaling.None;
            this.spareItem1.Name = StringTable.GetString(61074);
            this.spareItem1.Size = new Size(244, 22);
            this.spareItem1.Text = StringTable.GetString(59044);
            this.spareItem1.ToolTipText = StringTable.GetString(59062);
            // 
            // spareItem2
            // 
            this.spareItem2.Image = Resources.TaobaoIcon;
            this.spareItem2.ImageScaling = ToolStripItemImageScaling.None;
            this.spareItem2.Name = StringTable.GetString(61096);
            this.spareItem2.Size = new Size(157, 22);
            this.spareItem2.Text = StringTable.GetString(61136);
            this.spareItem2.ToolTipText = StringTable.GetString(59644);
            // 
            // spareItem3
            // 
            this.spareItem3.Image = Resources.PlatformItem4Icon;
            this.spareItem3.ImageScaling = ToolStripItemImageScaling.None;
            this.spareItem3.Name = StringTable.GetString(61156);
            this.spareItem3.Size = new Size(157, 22);
            this.spareItem3.Text = StringTable.GetString(61196);
            this.spareItem3.ToolTipText = StringTable.GetString(59752);
            // 
            // spareItem4
            // 
            this.spareItem4.Image = Resources.PlatformItem5Icon;
            this.spareItem4.ImageScaling = ToolStripItemImageScaling.None;
            this.spareItem4.Name = StringTable.GetString(61210);
            this.spareItem4.Size = new Size(157, 22);
            this.spareItem4.Text = StringTable.GetString(61250);
            this.spareItem4.ToolTipText = StringTable.GetString(59868);
            // 
            // spareItem5
            // 
            this.spareItem5.Image = Resources.AlibabaIcon;
            this.spareItem5.ImageScaling = ToolStripItemImageScaling.None;
            this.spareItem5.Name = StringTable.GetString(61264);
            this.spareItem5.Size = new Size(157, 22);
            this.spareItem5.Text = StringTable.GetString(61304);
            this.spareItem5.ToolTipText = StringTable.GetString(59970);
            // 
            // ShopManagementView
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.mainSplit);
            this.Name = StringTable.GetString(61322);
            this.Size = new Size(950, 600);
            ((ISupportInitialize)(this.shopPanel)).EndInit();
            this.shopPanel.ResumeLayout(false);
            this.shopSplit.Panel1.ResumeLayout(false);
            this.shopSplit.Panel2.ResumeLayout(false);
            this.shopSplit.ResumeLayout(false);
            ((ISupportInitialize)(this.shopHeaderGroup)).EndInit();
            this.shopHeaderGroup.ResumeLayout(false);
            this.shopHeaderGroup.PerformLayout();
            ((ISupportInitialize)(this.shopGrid)).EndInit();
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.topSplit.Panel1.ResumeLayout(false);
            this.topSplit.Panel2.ResumeLayout(false);
            this.topSplit.ResumeLayout(false);
            this.toolsSplit.Panel1.ResumeLayout(false);
            this.toolsSplit.Panel2.ResumeLayout(false);
            this.toolsSplit.ResumeLayout(false);
            ((ISupportInitialize)(this.toolsGroup)).EndInit();
            this.toolsGroup.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((ISupportInitialize)(this.tipsGroup)).EndInit();
            ((ISupportInitialize)(this.newsPanel)).EndInit();
            this.newsPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.newsGroup)).EndInit();
            this.newsGroup.ResumeLayout(false);
            ((ISupportInitialize)(this.promotionPanel)).EndInit();
            this.promotionPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.promotionGroup)).EndInit();
            this.promotionGroup.ResumeLayout(false);
            ((ISupportInitialize)(this.promotionPicture)).EndInit();
            ((ISupportInitialize)(this.tipPicture.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #region IViewBase 成员

        /// <summary>
        /// 
        /// </summary>
        /// <param name="url"></param>
        public void DisplayNews(string url)
        {
            newsBrowser.Navigate(url);
        }

        private DateTime _ServerTime()
        {
            return DateTime.Now-DefaultAlibabaClient.TIME_SPAN;
        }

        private bool _IsExist(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            for (int i = 0; i < this.tipsGroup.Controls.Count; i++)
            {               
                var menuItem = this.tipsGroup.Controls[i] as WaitOperateInfo;
                if (menuItem == null)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(menuItem.Tips))
                {
                    continue;
                }
                if (menuItem.Tips.IndexOf(StringTable.GetString(61352)) >= 0
                    && menuItem.Tips.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dicInfo"></param>
        public void DisplayCheckInfo(Dictionary<int, string> dicInfo)
        {
            if (dicInfo == null || dicInfo.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < this.shopGrid.Rows.Count; i++)
            {
                var shopId = DataConvert.ToInt(this.shopGrid.Rows[i].Tag);
                if (dicInfo.ContainsKey(shopId))
                {
                    this.shopGrid.Rows[i].Cells[StringTable.GetString(45798)].Value = dicInfo[shopId];
                    if (this.shopGrid.Rows[i].Cells[StringTable.GetString(45798)].Value != null 
                        && this.shopGrid.Rows[i].Cells[StringTable.GetString(45798)].Value.ToString() == StringTable.GetString(15186) 
                        && this.shopGrid.Rows[i].Cells[StringTable.GetString(58056)].Value != null 
                        && this.shopGrid.Rows[i].Cells[StringTable.GetString(58056)].Value.ToString() == StringTable.GetString(61362))
                    {
                        this.shopGrid.Rows[i].Cells[StringTable.GetString(58056)].Value = StringTable.GetString(61372);
                    }
                    string sInfo = dicInfo[shopId];
                    if (!string.IsNullOrEmpty(sInfo))
                    {
                        sInfo = sInfo.Replace(StringTable.GetString(15172), "").Replace(StringTable.GetString(15186), "");
                    }
                    if (!string.IsNullOrEmpty(sInfo))
                    {
                        string acount = string.Empty;
                        if (this.shopGrid.Rows[i].Cells[StringTable.GetString(45720)].Value != null)
                        {
                            acount = this.shopGrid.Rows[i].Cells[StringTable.GetString(45720)].Value.ToString();
                        }
                        if (_IsExist(acount))
                        {
                            continue;
                        }
                        sInfo = this.shopGrid.Rows[i].Cells[StringTable.GetString(7398)].Value + StringTable.GetString(61380) + acount + StringTable.GetString(61394) + sInfo;
                        int spacing = 10;
                        int Left = spacing;
                        int Top = 25;
                        if (this.tipsGroup.Controls.Count > 0)
                        {
                            Top = this.tipsGroup.Controls[this.tipsGroup.Controls.Count - 1].Top + this.tipsGroup.Controls[this.tipsGroup.Controls.Count - 1].Height + spacing;
                        }
                        WaitOperateInfo menuItem = new WaitOperateInfo();
                        if (Top + menuItem.Height + 20 > this.tipsGroup.Height)
                        {
                            continue;
                        }
                        menuItem.Top = Top;
                        menuItem.Left = Left;
                        menuItem.ToolClick += new ToolClickHandler(this.OnToolClicked);
                        menuItem.ShowOperateInfo(StringTable.GetString(61402), this.tipsGroup.Controls.Count + 1, sInfo, 3, new string[] { shopId.ToString() });
                        this.tipsGroup.Controls.Add(menuItem);
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="shopInfo"></param>
        /// <param name="currentShopId"></param>
        public void DisplayOrderInfo(IList<ShopViewEntity> shopInfo, int currentShopId)
        {
            Dictionary<int, string> dicInfo = new Dictionary<int, string>();
            //如果当前打开的店铺不是空，那么就把相关信息另存起来，待显示列表重新显示时回复该信息
            if (currentShopId > 0)
            {
                for (int i = 0; i < this.shopGrid.Rows.Count; i++)
                {
                    dicInfo[DataConvert.ToInt(this.shopGrid.Rows[i].Tag)] = DataConvert.ToString(this.shopGrid.Rows[i].Cells[StringTable.GetString(45798)].Value);
                }
            }
            //清除现有的店铺信息
            this.shopGrid.Rows.Clear();
            if (shopInfo == null || shopInfo.Count <= 0)
            {
                return;
            }
            //显示店铺信息
            DateTime serverTime = this._ServerTime();
            int iRowIndex = 0;
            DataGridViewRow currentRow = null;
            for (int i = 0; i < shopInfo.Count; i++)
            {
                string orderDeadLine = string.Empty;
                string orderDeadLineFull = string.Empty;
                Color forecolor = Color.White;
                if (shopInfo[i].OrderDeadLine <= new DateTime(2000, 1, 1))
                {
                    orderDeadLine = StringTable.GetString(61362);
                    orderDeadLineFull = string.Empty;
                    forecolor = Color.Orange;
                }
                else if (shopInfo[i].OrderDeadLine <= serverTime)
                {
                    orderDeadLine = StringTable.GetString(28428);
                    orderDeadLineFull = shopInfo[i].OrderDeadLine.ToString(StringTable.GetString(2420));
                    forecolor = Color.Orange;
                }
                else if ((shopInfo[i].OrderDeadLine - serverTime).TotalDays <= 3)
                {
                    orderDeadLine = StringTable.GetString(61422);
                    orderDeadLineFull = shopInfo[i].OrderDeadLine.ToString(StringTable.GetString(2420));
                    forecolor = Color.MistyRose;
                }
                else
                {
                    orderDeadLine = StringTable.GetString(61372);
                    orderDeadLineFull = shopInfo[i].OrderDeadLine.ToString(StringTable.GetString(2420));
                }
                iRowIndex = this.shopGrid.Rows.Add();
                currentRow = this.shopGrid.Rows[iRowIndex];
                currentRow.Tag = shopInfo[i].ShopId;
                currentRow.Cells[StringTable.GetString(45648)].Value = shopInfo[i].SysImg;
                currentRow.Cells[StringTable.GetString(7398)].Value = shopInfo[i].SysName;
                currentRow.Cells[StringTable.GetString(45720)].Value = shopInfo[i].Acount;
                currentRow.Cells[StringTable.GetString(45688)].Value = shopInfo[i].ShopName;                
                currentRow.Cells[StringTable.GetString(58024)].Value = shopInfo[i].OrderVer;
                currentRow.Cells[StringTable.GetString(58056)].Value = orderDeadLine;
                currentRow.Cells[StringTable.GetString(58092)].Value = orderDeadLineFull;
                if (currentShopId <= 0 || (currentShopId > 0 && currentShopId == shopInfo[i].ShopId))
                {
                    currentRow.Cells[StringTable.GetString(45798)].Value = shopInfo[i].StateInfo;                     
                }
                else if (dicInfo.ContainsKey(shopInfo[i].ShopId))
                {
                    currentRow.Cells[StringTable.GetString(45798)].Value = dicInfo[shopInfo[i].ShopId];
                }
                if (orderDeadLine == StringTable.GetString(61362))
                {
                    currentRow.Cells[StringTable.GetString(58120)].Value = StringTable.GetString(14098);
                }
                else
                {
                    if (orderDeadLine == StringTable.GetString(28428) || orderDeadLine == StringTable.GetString(61422))
                    {
                        currentRow.Cells[StringTable.GetString(58120)].Value = StringTable.GetString(61434);
                    }
                    else
                    {
                        currentRow.Cells[StringTable.GetString(58120)].Value = StringTable.GetString(61446);
                    }
                }

                currentRow.Cells[StringTable.GetString(45840)].Value = StringTable.GetString(12072);
                currentRow.Cells[StringTable.GetString(45820)].Value = StringTable.GetString(61454);
                currentRow.Cells[StringTable.GetString(45864)].Value = StringTable.GetString(11520);
                currentRow.DefaultCellStyle.BackColor = forecolor;
            }
            while (this.shopGrid.SelectedRows.Count > 0)
            {
                this.shopGrid.SelectedRows[0].Selected = false;
            }
        }

        public void DisplayOtherTools(IList<ProductViewModel> tools)
        {
            string defaultImagePath = StringTable.GetString(61468);
            string filePath = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetString(61558), StringTable.GetString(61568), StringTable.GetString(61590), defaultImagePath);

            this.promotionPicture.ImageLocation = filePath;
        }

        public UserControl ToUserControl()
        {
            return this;
        }

        /// <summary>
        /// 显示待处理提示列表
        /// </summary>
        /// <param name="tips"></param>
        public void DisplayToolTips(IList<DocumentEntity> tips)
        {
            GroupControl displayControl = this.tipsGroup;
            for (int i = 0; i < displayControl.Controls.Count; i++)
            {
                if (displayControl.Controls[i] is WaitOperateInfo)
                {
                    Control oldItem = displayControl.Controls[i];
                    displayControl.Controls.Remove(oldItem);
                    oldItem.Dispose();
                    i--;
                }
            }
            if (tips == null || tips.Count <= 0)
            {
                return;
            }
            WaitOperateInfo menuItem = null;
            DocumentEntity currentTip = null;
            int spacing = 10;
            int left = spacing;
            int top = 25;
            for (int i = 0; i < tips.Count; i++)
            {
                menuItem = new WaitOperateInfo();
                if (top + menuItem.Height + 20 > displayControl.Height)
                {
                    return;
                }
                currentTip = tips[i];
                menuItem.Top = top;
                menuItem.Left = left;
                menuItem.ToolClick += new ToolClickHandler(this.OnToolClicked);
                menuItem.ShowOperateInfo(currentTip.Title, i + 1, currentTip.Description, currentTip.Rank, currentTip.Tags);
                displayControl.Controls.Add(menuItem);
                top = top + menuItem.Height + spacing;
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="act"></param>
        /// <param name="tip"></param>
        private void ShowMessage(string act, string tip)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(StringTable.GetString(61606));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="type"></param>
        private void OnToolsClicked(string type, string value)
        {
            this.Presenter.OnToolsClick(type, value);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="type"></param>
        private void OnToolClicked(string type, string[] values)
        {
            this.Presenter.OnToolClick(type, values);
        }

        /// <summary>
        /// 显示工具列表
        /// </summary>
        /// <param name="tools"></param>
        /// <param name="displayControl"></param>
        private void DisplayTools(IList<ProductViewModel> tools, GroupControl displayControl)
        {
            if (displayControl == null)
            {
                return;
            }
            for (int i = 0; i < displayControl.Controls.Count; i++)
            {
                var toolItem = displayControl.Controls[i] as ToolItemControl;
                if (toolItem == null)
                {
                    continue;
                }
                displayControl.Controls.Remove(toolItem);
                toolItem.Dispose();
                i--;
            }
            if (tools == null || tools.Count <= 0)
            {
                return;
            }
            ToolItemControl menuItem = null;
            ProductViewModel currentTool = null;
            int spacing = 10;
            int Left = spacing;
            int top = 25;
            for (int i = 0; i < tools.Count; i++)
            {
                menuItem = new ToolItemControl();
                //主动获取宽度与高度
                if (top + menuItem.Height + 20 > displayControl.Height)
                {
                    return;
                }
                currentTool = tools[i];
                menuItem.Top = top;
                menuItem.Left = Left;
                menuItem.AddToolsClicked(new ToolsClickedHandler(this.OnToolsClicked));
                menuItem.SetTool(currentTool.Name, currentTool.GetProductTitle(), currentTool.GetMainImage());
                displayControl.Controls.Add(menuItem);
                top = top + menuItem.Height + spacing;
            }
        }


        #endregion

        #region IViewBase 成员

        public IStartPagePresenter Presenter
        {
            get;
            set;
        }

        #endregion

        private void shopGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            int shopId;
            if (this.shopGrid.Columns[e.ColumnIndex].Name == StringTable.GetString(58120))
            {
                shopId = DataConvert.ToInt(this.shopGrid.Rows[e.RowIndex].Tag);
                this.Presenter.OnOrderShop(shopId);
            }
            else if (this.shopGrid.Columns[e.ColumnIndex].Name == StringTable.GetString(45820))
            {
                shopId = DataConvert.ToInt(this.shopGrid.Rows[e.RowIndex].Tag);
                this.Presenter.OnViewShop(shopId);
            }
            else if (this.shopGrid.Columns[e.ColumnIndex].Name == StringTable.GetString(45864))
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(StringTable.GetString(61638), StringTable.GetString(45990), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    shopId = DataConvert.ToInt(this.shopGrid.Rows[e.RowIndex].Tag);
                    this.Presenter.OnDelShop(shopId);
                }
            }
            else if (this.shopGrid.Columns[e.ColumnIndex].Name == StringTable.GetString(45840))
            {
                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(StringTable.GetString(61684) + Environment.NewLine + StringTable.GetString(46060), StringTable.GetString(46086), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    shopId = DataConvert.ToInt(this.shopGrid.Rows[e.RowIndex].Tag);
                    this.Presenter.OnRefreshBaseData(shopId);
                }
            }
        }

        private void addShopButton_Click(object sender, EventArgs e)
        {
            this.Presenter.AddNewShop();
        }       

        private void shopHeaderGroup_SizeChanged(object sender, EventArgs e)
        {
            this.addShopButton.Left = this.tipLabel.Left + this.tipLabel.Width + 15;
        }

        private void OnGroupPaint(object sender, PaintEventArgs e)
        {

        }

        private void startPageButton_Click(object sender, EventArgs e)
        {
            this.Presenter.InitialStartPageView();
        }

        private void OnMenuItemClick(object sender, EventArgs e)
        {
         
        }

        private void platformTaobaoItem_Click(object sender, EventArgs e)
        {
            var type = FunToolEnum.Plat_TaoBao.ToString();
            var imagePath = StringTable.GetString(61782);
            this.Presenter.OnToolsClick(type, imagePath);
        }

        private void platform1688Item_Click(object sender, EventArgs e)
        {
            var type = FunToolEnum.Plat_1688.ToString();
            var imagePath = StringTable.GetString(61800);
            this.Presenter.OnToolsClick(type, imagePath);
        }

        private void promotionPicture_Click(object sender, EventArgs e)
        {
            string defaultUrl = StringTable.GetString(61816);
            string url = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetString(61558), StringTable.GetString(61568), StringTable.GetString(61964), defaultUrl);

            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
        
    }
}
