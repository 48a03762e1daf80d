namespace ShopListViews
{
    partial class ShopListView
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.btn_AddProduct = new DevExpress.XtraEditors.SimpleButton();
			this.shopGridView = new Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox();
			this.SysIcon = new System.Windows.Forms.DataGridViewImageColumn();
			this.SysName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UserNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ShopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ShopStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NewShopText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ShopOperate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefreshPddSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefreshPddAllSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shopGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.pictureEdit3);
			this.splitContainer1.Panel1.Controls.Add(this.labelControl1);
			this.splitContainer1.Panel1.Controls.Add(this.btn_AddProduct);
			this.splitContainer1.Panel1.SizeChanged += new System.EventHandler(this.Panel1_SizeChanged);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.shopGridView);
			this.splitContainer1.Size = new System.Drawing.Size(950, 600);
			this.splitContainer1.SplitterDistance = 55;
			this.splitContainer1.TabIndex = 0;
			// 
			// pictureEdit3
			// 
			this.pictureEdit3.EditValue = global::Renrafen.ToolBox.Business.Properties.Resources.button_help;
			this.pictureEdit3.Location = new System.Drawing.Point(12, 18);
			this.pictureEdit3.Name = "pictureEdit3";
			this.pictureEdit3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pictureEdit3.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit3.Properties.ShowMenu = false;
			this.pictureEdit3.Size = new System.Drawing.Size(22, 19);
			this.pictureEdit3.TabIndex = 3;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(40, 22);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(228, 14);
			this.labelControl1.TabIndex = 2;
			this.labelControl1.Text = "开通拼多多管理的店铺支持下次直接登陆。";
			// 
			// btn_AddProduct
			// 
			this.btn_AddProduct.Location = new System.Drawing.Point(280, 11);
			this.btn_AddProduct.Name = "btn_AddProduct";
			this.btn_AddProduct.Size = new System.Drawing.Size(113, 34);
			this.btn_AddProduct.TabIndex = 1;
			this.btn_AddProduct.Text = "添加新商铺";
			this.btn_AddProduct.Click += new System.EventHandler(this.btn_AddProduct_Click);
			// 
			// shopGridView
			// 
			this.shopGridView.AllowUserToAddRows = false;
			this.shopGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			this.shopGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.shopGridView.BackgroundColor = System.Drawing.Color.White;
			this.shopGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.shopGridView.CheckBoxColumnVisible = true;
			this.shopGridView.CheckedChangedWithRowSelected = true;
			this.shopGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.shopGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.shopGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.shopGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SysIcon,
            this.SysName,
            this.UserNameColumn,
            this.ShopName,
            this.ShopStatus,
            this.NewShopText,
            this.ShopOperate,
            this.RefreshPddSort,
            this.RefreshPddAllSort});
			this.shopGridView.DispalyTotalInfo = true;
			this.shopGridView.Location = new System.Drawing.Point(0, 0);
			this.shopGridView.Name = "shopGridView";
			this.shopGridView.ReadOnly = true;
			this.shopGridView.RowHeadersWidth = 65;
			this.shopGridView.RowTemplate.Height = 18;
			this.shopGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.shopGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.shopGridView.Size = new System.Drawing.Size(950, 541);
			this.shopGridView.TabIndex = 0;
			this.shopGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShopGridView_CellContentClick);
			// 
			// SysIcon
			// 
			this.SysIcon.HeaderText = "";
			this.SysIcon.Name = "SysIcon";
			this.SysIcon.ReadOnly = true;
			this.SysIcon.Visible = false;
			this.SysIcon.Width = 30;
			// 
			// SysName
			// 
			this.SysName.HeaderText = "平台类型";
			this.SysName.Name = "SysName";
			this.SysName.ReadOnly = true;
			this.SysName.Width = 80;
			// 
			// UserNameColumn
			// 
			this.UserNameColumn.HeaderText = "店铺账号";
			this.UserNameColumn.Name = "UserNameColumn";
			this.UserNameColumn.ReadOnly = true;
			this.UserNameColumn.Width = 150;
			// 
			// ShopName
			// 
			this.ShopName.HeaderText = "店铺名称";
			this.ShopName.Name = "ShopName";
			this.ShopName.ReadOnly = true;
			// 
			// ShopStatus
			// 
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
			this.ShopStatus.DefaultCellStyle = dataGridViewCellStyle3;
			this.ShopStatus.HeaderText = "店铺状态";
			this.ShopStatus.Name = "ShopStatus";
			this.ShopStatus.ReadOnly = true;
			this.ShopStatus.Visible = false;
			this.ShopStatus.Width = 80;
			// 
			// NewShopText
			// 
			this.NewShopText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NewShopText.HeaderText = "店铺开通状态";
			this.NewShopText.Name = "NewShopText";
			this.NewShopText.ReadOnly = true;
			// 
			// ShopOperate
			// 
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
			this.ShopOperate.DefaultCellStyle = dataGridViewCellStyle4;
			this.ShopOperate.HeaderText = "";
			this.ShopOperate.Name = "ShopOperate";
			this.ShopOperate.ReadOnly = true;
			this.ShopOperate.Width = 80;
			// 
			// RefreshPddSort
			// 
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
			this.RefreshPddSort.DefaultCellStyle = dataGridViewCellStyle5;
			this.RefreshPddSort.HeaderText = "";
			this.RefreshPddSort.Name = "RefreshPddSort";
			this.RefreshPddSort.ReadOnly = true;
			this.RefreshPddSort.Width = 80;
			// 
			// RefreshPddAllSort
			// 
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
			this.RefreshPddAllSort.DefaultCellStyle = dataGridViewCellStyle6;
			this.RefreshPddAllSort.HeaderText = "";
			this.RefreshPddAllSort.Name = "RefreshPddAllSort";
			this.RefreshPddAllSort.ReadOnly = true;
			this.RefreshPddAllSort.Width = 50;
			// 
			// ShopUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.splitContainer1);
			this.Name = "ShopUserControl";
			this.Size = new System.Drawing.Size(950, 600);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shopGridView)).EndInit();
			this.ResumeLayout(false);
		}

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SimpleButton btn_AddProduct;
        private Renrafen.ToolBox.Controls.RenrafenDataGridViewWithCheckBox shopGridView;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private System.Windows.Forms.DataGridViewImageColumn SysIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn SysName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewShopText;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShopOperate;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefreshPddSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefreshPddAllSort;
    }
}
