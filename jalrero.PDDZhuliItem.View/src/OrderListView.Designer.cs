using System;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.ToolBox.Controls;

namespace jalrero.PDDZhuliItem.View
{
    partial class OrderListView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ToolStrip toolStrip;
        private ToolStripDropDownButton tsdUploadBtn;
        private ToolStripMenuItem tsUpload;
        private ToolStripMenuItem tsCommit;
        private ToolStripMenuItem TsRenewUpload;
        private ToolStripMenuItem tsAddEmptyItem;
        private ToolStripDropDownButton tsdCatch;
        private ToolStripMenuItem tsbCatchJD;
        private ToolStripDropDownButton tsdCopyShop;
        private ToolStripMenuItem tsbCopeShop;
        private ToolStripMenuItem tsCopyTBShop;
        private ToolStripMenuItem tsCopyVDianShop;
        private ToolStripDropDownButton tsdBatchEdit;
        private ToolStripButton tsManageCastTemplate;
        private ToolStripDropDownButton tsdDelete;
        private ToolStripMenuItem tsDelSelected;
        private ToolStripMenuItem tsDelCommitItem;
        private ToolStripButton tsCopyCatchUrl;
        private ToolStripButton txExportUrl;
        private ToolStripButton tsUploadSetBtn;
        private ToolStripButton tsSetContrabandWrodsBtn;
        private ToolStripDropDownButton tsdSet;
        private Panel pnlSearch;
        private ComboBox cmbshop;
        private ComboBox cmbState;
        private TextBox txtSearchCondition;
        private Button btnSearch;
        private Label lblSelected;
        private LinkLabel linkLabel1;
        private RenrafenDataGridViewWithCheckBox dgvOrderList;
        private Panel pnlPage;
        private Button btnPrev;
        private Button btnNext;
        private TextBox txtPage;
        private Button btnturn;
        private Button btnResetPageSize;
        private Label lblPageMessage;

        private static ToolStripMenuItem MenuItem(string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += click;
            return item;
        }

        private static ToolStripButton ToolButton(string text, EventHandler click)
        {
            ToolStripButton item = new ToolStripButton(text);
            item.Click += click;
            return item;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsUpload = MenuItem("上传商品", this.tsUpload_Click);
            this.tsCommit = MenuItem("提交商品", this.tsCommit_Click);
            this.TsRenewUpload = MenuItem("重新上传", this.TsRenewUpload_Click);
            this.tsAddEmptyItem = MenuItem("添加空商品", this.tsAddEmptyItem_Click);
            this.tsdUploadBtn = new ToolStripDropDownButton("上传");
            this.tsdUploadBtn.DropDownItems.AddRange(new ToolStripItem[] { tsUpload, tsCommit, TsRenewUpload, tsAddEmptyItem });
            this.tsdUploadBtn.Click += new EventHandler(this.tsdUploadBtn_Click);
            this.tsbCatchJD = MenuItem("京东", this.tsbCatchJD_Click);
            this.tsdCatch = new ToolStripDropDownButton("抓取商品");
            this.tsdCatch.DropDownItems.Add(tsbCatchJD);
            this.tsbCopeShop = MenuItem("复制拼多多店铺", this.tsbCopeShop_Click);
            this.tsCopyTBShop = MenuItem("复制淘宝店铺", this.tsCopyTBShop_Click);
            this.tsCopyVDianShop = MenuItem("复制微店店铺", this.tsCopyVDianShop_Click);
            this.tsdCopyShop = new ToolStripDropDownButton("复制店铺");
            this.tsdCopyShop.DropDownItems.AddRange(new ToolStripItem[] { tsbCopeShop, tsCopyTBShop, tsCopyVDianShop });
            this.tsdBatchEdit = new ToolStripDropDownButton("批量修改");
            this.tsdBatchEdit.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem("修改类目与上传店铺", this.tsBatchEditGoodsCat_Click),
                MenuItem("修改运费模板", this.tsBatchEditTemplate_Click),
                MenuItem("修改商品描述", this.tsBatchEditDesc_Click),
                MenuItem("修改服饰属性", this.tsBatchEditFabric_Click),
                MenuItem("修改食品安全属性", this.tsBatchEditFoodInfo_Click),
                MenuItem("修改预售信息", this.tsBatchEditPreSaleInfo_Click),
                MenuItem("修改商品类型", this.tsBatchEditGoodsType_Click),
                MenuItem("修改库存", this.tsBatchEditSkuNums_Click),
                MenuItem("修改商品属性", this.tsBatchEditProperty_Click),
                MenuItem("一键补全属性", this.tsBatchSetProperty_Click),
                MenuItem("按最高SKU价修改价格", this.tsEditPriceBySkuHigh_Click),
                MenuItem("按最低SKU价修改价格", this.tsEditPriceBySkuLow_Click),
                MenuItem("支持假一赔十", this.tsIsFolt_Click),
                MenuItem("不支持假一赔十", this.tsNotIsFolt_Click),
                MenuItem("支持7天无理由退货", this.tsIsRefundable_Click),
                MenuItem("不支持7天无理由退货", this.tsIsNotRefundable_Click),
                MenuItem("全国联保", this.tsIsQuanguolianbao_Click),
                MenuItem("非全国联保", this.tsNotIsQuanguolianbao_Click),
                MenuItem("发货时间24小时", this.tsUpdateSendTime24H_Click),
                MenuItem("发货时间48小时", this.tsUpdateSendTime48H_Click) });
            this.tsManageCastTemplate = ToolButton("运费模板", this.tsManageCastTemplate_Click_1);
            this.tsDelSelected = MenuItem("删除选中商品", this.tsDelSelected_Click);
            this.tsDelCommitItem = MenuItem("清除已提交商品", this.tsDelCommitItem_Click);
            this.tsdDelete = new ToolStripDropDownButton("删除");
            this.tsdDelete.DropDownItems.AddRange(new ToolStripItem[] { tsDelSelected, tsDelCommitItem });
            this.tsCopyCatchUrl = ToolButton("复制源链接", this.tsCopyCatchUrl_Click);
            this.txExportUrl = ToolButton("导出", this.txExportUrl_Click);
            this.tsUploadSetBtn = ToolButton("上传设置", this.tsUploadSetBtn_Click);
            this.tsSetContrabandWrodsBtn = ToolButton("违禁词", this.tsSetContrabandWrodsBtn_Click);
            this.tsdSet = new ToolStripDropDownButton("设置");
            this.tsdSet.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem("上传设置", this.tsUploadSet_Click),
                MenuItem("违禁词设置", this.tsSetContrabandWrods_Click),
                MenuItem("抓取设置", this.tsCatchSet_Click),
                MenuItem("清理图片缓存", this.tsClearPic_Click) });
            this.toolStrip = new ToolStrip();
            this.toolStrip.Items.AddRange(new ToolStripItem[] { tsdCatch, tsdCopyShop, tsdUploadBtn, tsdBatchEdit, tsManageCastTemplate,
                tsdDelete, tsCopyCatchUrl, txExportUrl, tsUploadSetBtn, tsSetContrabandWrodsBtn, tsdSet });

            this.cmbshop = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(50, 6), Width = 160 };
            this.cmbState = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(260, 6), Width = 90 };
            this.txtSearchCondition = new TextBox { Location = new Point(360, 6), Width = 200 };
            this.btnSearch = new System.Windows.Forms.Button { Text = "搜索", Location = new Point(570, 5), Width = 60 };
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lblSelected = new Label { Location = new Point(645, 9), AutoSize = true };
            this.linkLabel1 = new LinkLabel { Text = "使用帮助", Location = new Point(760, 9), AutoSize = true };
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.pnlSearch = new Panel { Dock = DockStyle.Top, Height = 34 };
            this.pnlSearch.Controls.AddRange(new Control[] { new Label { Text = "店铺", Location = new Point(10, 9), AutoSize = true }, cmbshop,
                new Label { Text = "状态", Location = new Point(220, 9), AutoSize = true }, cmbState, txtSearchCondition, btnSearch, lblSelected, linkLabel1 });

            this.dgvOrderList = new RenrafenDataGridViewWithCheckBox
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                CheckedChangedWithRowSelected = true,
                RowHeadersWidth = 50
            };
            this.dgvOrderList.SelectionChanged += new EventHandler(this.dgvOrderList_SelectionChanged);
            this.dgvOrderList.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvOrderList_ColumnWidthChanged);
            this.dgvOrderList.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvOrderList_ColumnHeaderMouseClick);
            this.dgvOrderList.CellContentClick += new DataGridViewCellEventHandler(this.dgvOrderList_CellContentClick);

            this.btnPrev = new System.Windows.Forms.Button { Text = "上一页", Location = new Point(10, 5), Width = 70 };
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            this.btnNext = new System.Windows.Forms.Button { Text = "下一页", Location = new Point(85, 5), Width = 70 };
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.txtPage = new TextBox { Location = new Point(165, 6), Width = 40 };
            this.txtPage.KeyPress += new KeyPressEventHandler(this.txtPage_KeyPress);
            this.btnturn = new System.Windows.Forms.Button { Text = "跳转", Location = new Point(210, 5), Width = 50 };
            this.btnturn.Click += new EventHandler(this.btnturn_Click);
            this.btnResetPageSize = new System.Windows.Forms.Button { Text = "每页条数", Location = new Point(265, 5), Width = 80 };
            this.btnResetPageSize.Click += new EventHandler(this.btnResetPageSize_Click);
            this.lblPageMessage = new Label { Location = new Point(355, 9), AutoSize = true };
            this.pnlPage = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            this.pnlPage.Controls.AddRange(new Control[] { btnPrev, btnNext, txtPage, btnturn, btnResetPageSize, lblPageMessage });

            this.SuspendLayout();
            this.Controls.Add(this.dgvOrderList);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.toolStrip);
            this.Name = "OrderListView";
            this.Size = new Size(1000, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
