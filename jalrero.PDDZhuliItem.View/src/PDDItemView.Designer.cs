using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.Tool.ComModule.Commom;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 编辑采集的商品：窗体的控件与布局、按页签展开规格和图片、保存
    /// </summary>
    public partial class PDDItemView : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 图片类型：轮播图、详情图
        /// </summary>
        public const string ImgTypeLunbo = "1";
        public const string ImgTypeXiangqing = "2";

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl1 = new TabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            tabPage1 = new TabPage("基本信息") { Name = "tabPage1" };
            tabPage2 = new TabPage("规格与价格") { Name = "tabPage2" };
            tabPage3 = new TabPage("图片") { Name = "tabPage3" };
            tabPage4 = new TabPage("生产规范") { Name = "tabPage4" };
            tabProperty = new TabPage("商品属性") { Name = "tabProperty" };
            tabControl1.TabPages.AddRange(new[] { tabPage1, tabPage2, tabPage3, tabPage4, tabProperty });
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;

            #region 基本信息
            basePanel = new Panel { Name = "basePanel", Dock = DockStyle.Fill, AutoScroll = true };
            tabPage1.Controls.Add(basePanel);
            label5 = Put(basePanel, new Label(), 10, 13, 80, "上传店铺");
            cmbShop = Put(basePanel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 95, 10, 200, "cmbShop");
            cmbShop.SelectedIndexChanged += cmbShop_SelectedIndexChanged;
            btnAddShop = Put(basePanel, new SimpleButton(), 305, 9, 80, "添加店铺");
            btnAddShop.Click += (s, e) => { if (ToolServer.ShopData.AddNewShopBySys(new int[] { PddSysId })) InitShop(); };
            label2 = Put(basePanel, new Label(), 10, 48, 80, "商品类目");
            cmbSortFirst = Put(basePanel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 95, 45, 140, "cmbSortFirst");
            cmbSortSecond = Put(basePanel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 240, 45, 140, "cmbSortSecond");
            cmbSortThird = Put(basePanel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 385, 45, 140, "cmbSortThird");
            cmbSortFourth = Put(basePanel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 530, 45, 140, "cmbSortFourth");
            btnRreshSort = Put(basePanel, new SimpleButton(), 680, 44, 80, "刷新类目");
            btnRreshSort.Click += (s, e) => cmbShop_SelectedIndexChanged(cmbShop, EventArgs.Empty);
            cmbSortFirst.SelectedIndexChanged += (s, e) => BindSort(cmbSortSecond, cmbSortFirst);
            cmbSortSecond.SelectedIndexChanged += (s, e) => BindSort(cmbSortThird, cmbSortSecond);
            cmbSortThird.SelectedIndexChanged += (s, e) => BindSort(cmbSortFourth, cmbSortThird);
            cmbSortFourth.SelectedIndexChanged += (s, e) => InitProperty(cmbSortFourth);
            label22 = Put(basePanel, new Label(), 10, 83, 80, "运费模板");
            cmbTemplate = Put(basePanel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 95, 80, 200, "cmbTemplate");
            btnAddnewTemplate = Put(basePanel, new SimpleButton(), 305, 79, 80, "新增模板");
            btnAddnewTemplate.Visible = false;
            label27 = Put(basePanel, new Label(), 10, 118, 80, "商品类型");
            cmbGoodsType = Put(basePanel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 95, 115, 200, "cmbGoodsType");
            cmbGoodsType.SelectionChangeCommitted += cmbGoodsType_SelectionChangeCommitted;
            panelCountry = Put(basePanel, new Panel { Height = 28, Visible = false }, 305, 113, 520, "panelCountry");
            cmbCountry = Put(panelCountry, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 0, 2, 160, "cmbCountry");
            cmbWareHouse = Put(panelCountry, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 170, 2, 160, "cmbWareHouse");
            cmbOriginCountryId = Put(panelCountry, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 340, 2, 160, "cmbOriginCountryId");
            label1 = Put(basePanel, new Label(), 10, 153, 80, "商品标题");
            txbGoodName = Put(basePanel, new TextBox(), 95, 150, 560, "txbGoodName");
            txbGoodName.TextChanged += (s, e) => lblGoodsNameNum.Text = txbGoodName.Text.Length + "/60";
            lblGoodsNameNum = Put(basePanel, new Label(), 665, 153, 80, "0/60");
            label6 = Put(basePanel, new Label(), 10, 188, 80, "商品描述");
            txbDesc = Put(basePanel, new TextBox { Multiline = true, Height = 80, ScrollBars = ScrollBars.Vertical }, 95, 185, 560, "txbDesc");
            txbDesc.TextChanged += (s, e) => lblGoodsDescNum.Text = txbDesc.Text.Length + "/500";
            lblGoodsDescNum = Put(basePanel, new Label(), 665, 188, 80, "0/500");
            label7 = Put(basePanel, new Label(), 10, 278, 80, "市场价(元)");
            txbMarketPrice = Put(basePanel, new TextBox(), 95, 275, 100, "txbMarketPrice");
            label9 = Put(basePanel, new Label(), 215, 278, 80, "成团人数");
            txbTeamNum = Put(basePanel, new TextBox(), 300, 275, 60, "txbTeamNum");
            label28 = Put(basePanel, new Label(), 380, 278, 70, "邮费(元)");
            txbPostFee = Put(basePanel, new TextBox(), 455, 275, 60, "txbPostFee");
            label16 = Put(basePanel, new Label(), 10, 313, 80, "商家编码");
            txbOutGoodsSn = Put(basePanel, new TextBox(), 95, 310, 200, "txbOutGoodsSn");
            panelWeight = Put(basePanel, new Panel { Height = 28 }, 305, 308, 250, "panelWeight");
            label25 = Put(panelWeight, new Label(), 10, 5, 70, "重量");
            txbWeight = Put(panelWeight, new TextBox(), 85, 2, 80, "txbWeight");
            label26 = Put(panelWeight, new Label(), 170, 5, 40, "克");
            label4 = Put(basePanel, new Label(), 10, 348, 80, "发货时间");
            panel1 = Put(basePanel, new Panel { Height = 28 }, 95, 343, 400, "panel1");
            rdb24H = Put(panel1, new RadioButton(), 0, 4, 90, "24小时");
            rdb48H = Put(panel1, new RadioButton { Checked = true }, 100, 4, 90, "48小时");
            rdb120H = Put(panel1, new RadioButton(), 200, 4, 90, "120小时");
            label3 = Put(basePanel, new Label(), 10, 383, 80, "服务");
            ckbis_refundable = Put(basePanel, new CheckBox(), 95, 380, 150, "7天无理由退货");
            ckbIsFolt = Put(basePanel, new CheckBox(), 250, 380, 100, "假一赔十");
            ckbSecondHand = Put(basePanel, new CheckBox(), 355, 380, 80, "二手");
            ckbQuanguoLianbao = Put(basePanel, new CheckBox(), 440, 380, 100, "全国联保");
            ckbis_pre_sale = Put(basePanel, new CheckBox(), 95, 415, 80, "预售");
            panelis_pre_sale = Put(basePanel, new Panel { Height = 28 }, 180, 411, 320, "panelis_pre_sale");
            label29 = Put(panelis_pre_sale, new Label(), 0, 6, 80, "预售时间");
            dateTimePicker1 = Put(panelis_pre_sale, new DateTimePicker(), 85, 2, 200, "dateTimePicker1");
            ckbis_pre_sale.CheckedChanged += (s, e) => panelis_pre_sale.Visible = ckbis_pre_sale.Checked;
            panelFabric = Put(basePanel, new Panel { Height = 28, Visible = false }, 5, 445, 600, "panelFabric");
            label23 = Put(panelFabric, new Label(), 5, 6, 80, "面料");
            cmbFabric = Put(panelFabric, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 90, 2, 200, "cmbFabric");
            label24 = Put(panelFabric, new Label(), 300, 6, 80, "成分含量");
            cmbFabricContent = Put(panelFabric, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 385, 2, 200, "cmbFabricContent");
            cmbFabric.DataSource = fabricEnum.fabricList();
            cmbFabric.DisplayMember = "Name";
            cmbFabric.ValueMember = "Value";
            cmbFabricContent.DataSource = fabricEnum.fabricContentList();
            cmbFabricContent.DisplayMember = "Name";
            cmbFabricContent.ValueMember = "Value";
            #endregion

            #region 规格与价格
            flowLayoutPanel1 = new FlowLayoutPanel { Name = "flowLayoutPanel1", Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            tabPage2.Controls.Add(flowLayoutPanel1);
            panel2 = Put(flowLayoutPanel1, new Panel { Height = 30 }, 0, 0, 800, "panel2");
            label8 = Put(panel2, new Label(), 5, 8, 80, "规格类型");
            rdbNoSpec = Put(panel2, new RadioButton(), 90, 5, 90, "无规格");
            rdbOneSpec = Put(panel2, new RadioButton(), 190, 5, 90, "一种规格");
            rdbTwoSpec = Put(panel2, new RadioButton(), 290, 5, 90, "两种规格");
            rdbNoSpec.CheckedChanged += rdbNoSpec_CheckedChanged;
            rdbOneSpec.CheckedChanged += rdbOneSpec_CheckedChanged;
            rdbTwoSpec.CheckedChanged += rdbTwoSpec_CheckedChanged;
            flpFirstSpec = Put(flowLayoutPanel1, new FlowLayoutPanel { Height = 60 }, 0, 0, 800, "flpFirstSpec");
            panel3 = Put(flpFirstSpec, new Panel { Height = 26 }, 0, 0, 300, "panel3");
            label10 = Put(panel3, new Label(), 5, 5, 60, "规格一");
            cmbFirstSpec = Put(panel3, new ComboBox(), 70, 2, 120, "cmbFirstSpec");
            btnAddSpec1 = Put(panel3, new Button(), 200, 1, 80, "添加规格值");
            btnAddSpec1.Click += btnAddSpec1_Click;
            flpSecondSpec = Put(flowLayoutPanel1, new FlowLayoutPanel { Height = 60 }, 0, 0, 800, "flpSecondSpec");
            panel4 = Put(flpSecondSpec, new Panel { Height = 26 }, 0, 0, 300, "panel4");
            label11 = Put(panel4, new Label(), 5, 5, 60, "规格二");
            cmbSecondSpec = Put(panel4, new ComboBox(), 70, 2, 120, "cmbSecondSpec");
            btnAddSpec2 = Put(panel4, new Button(), 200, 1, 80, "添加规格值");
            btnAddSpec2.Click += btnAddSpec2_Click;
            flowLayoutPanel3 = Put(flowLayoutPanel1, new FlowLayoutPanel { Height = 32 }, 0, 0, 800, "flowLayoutPanel3");
            panel5 = Put(flowLayoutPanel3, new Panel { Height = 28 }, 0, 0, 700, "panel5");
            label12 = Put(panel5, new Label(), 5, 6, 40, "库存");
            txbNum = Put(panel5, new TextBox(), 50, 2, 80, "txbNum");
            label13 = Put(panel5, new Label(), 140, 6, 50, "团购价");
            txbTeamPrice = Put(panel5, new TextBox(), 195, 2, 80, "txbTeamPrice");
            label14 = Put(panel5, new Label(), 285, 6, 50, "单买价");
            txbSinglePrice = Put(panel5, new TextBox(), 340, 2, 80, "txbSinglePrice");
            btnBatchAdd = Put(panel5, new Button(), 430, 1, 80, "批量填充");
            btnBatchAdd.Click += btnBatchAdd_Click;
            dgvSellPro = Put(flowLayoutPanel1, new DataGridView { Height = 300, AllowUserToAddRows = false, RowHeadersVisible = false }, 0, 0, 800, "dgvSellPro");
            #endregion

            #region 图片
            flowLayoutPanel4 = new FlowLayoutPanel { Name = "flowLayoutPanel4", Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            tabPage3.Controls.Add(flowLayoutPanel4);
            panel6 = Put(flowLayoutPanel4, new Panel { Height = 150 }, 0, 0, 860, "panel6");
            label15 = Put(panel6, new Label(), 5, 5, 200, "商品主图(750×352)");
            picBoxImg = Put(panel6, new PictureBox { Height = 117, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand }, 5, 28, 250, "picBoxImg");
            picBoxImg.Click += picImgBox_Click;
            lblThumb = Put(panel6, new Label(), 270, 5, 120, "缩略图");
            picBoxThumb = Put(panel6, new PictureBox { Height = 117, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand }, 270, 28, 117, "picBoxThumb");
            picBoxThumb.Click += picBox_Click;
            lblHDThumb = Put(panel6, new Label(), 400, 5, 150, "高清缩略图");
            picBoxHDThumb = Put(panel6, new PictureBox { Height = 117, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand }, 400, 28, 117, "picBoxHDThumb");
            picBoxHDThumb.Click += picBox_Click;
            panel7 = Put(flowLayoutPanel4, new Panel { Height = 28 }, 0, 0, 860, "panel7");
            label18 = Put(panel7, new Label(), 5, 6, 150, "轮播图");
            btnADDlunbo = Put(panel7, new Button(), 160, 2, 90, "添加轮播图");
            btnADDlunbo.Click += btnADDlunbo_Click;
            flpLunbo = Put(flowLayoutPanel4, new FlowLayoutPanel { Height = 210, AutoScroll = true }, 0, 0, 860, "flpLunbo");
            panel8 = Put(flowLayoutPanel4, new Panel { Height = 28 }, 0, 0, 860, "panel8");
            label19 = Put(panel8, new Label(), 5, 6, 150, "详情图");
            btnAddXiangqing = Put(panel8, new Button(), 160, 2, 90, "添加详情图");
            btnAddXiangqing.Click += btnAddXiangqing_Click;
            flpXiangqing = Put(flowLayoutPanel4, new FlowLayoutPanel { Height = 280, AutoScroll = true }, 0, 0, 860, "flpXiangqing");
            picControl1 = new PicControl();
            picControl2 = new PicControl();
            #endregion

            #region 生产规范
            renrafenLabel1 = Put(tabPage4, new Renrafen.ToolBox.Controls.RenrafenLabel { ShowSuffix = true, SuffixText = "*" }, 10, 13, 110, "保质期(天)");
            txbShelf_life = Put(tabPage4, new TextBox(), 125, 10, 100, "txbShelf_life");
            生产日期 = Put(tabPage4, new Label(), 10, 48, 110, "生产日期");
            dtpStart = Put(tabPage4, new DateTimePicker(), 125, 45, 150, "dtpStart");
            label17 = Put(tabPage4, new Label(), 280, 48, 20, "至");
            dtpEnd = Put(tabPage4, new DateTimePicker(), 305, 45, 150, "dtpEnd");
            label20 = Put(tabPage4, new Label(), 10, 83, 110, "生产许可证");
            txbProduction_license = Put(tabPage4, new TextBox(), 125, 80, 330, "txbProduction_license");
            label21 = Put(tabPage4, new Label(), 10, 118, 110, "执行标准");
            txbProduction_standard_number = Put(tabPage4, new TextBox(), 125, 115, 330, "txbProduction_standard_number");
            #endregion

            flpProperty = new FlowLayoutPanel { Name = "flpProperty", Dock = DockStyle.Fill, AutoScroll = true };
            tabProperty.Controls.Add(flpProperty);

            panel9 = new Panel { Name = "panel9", Dock = DockStyle.Bottom, Height = 44 };
            lkbUp = Put(panel9, new LinkLabel { Visible = false }, 10, 14, 60, "上一个");
            lkbDown = Put(panel9, new LinkLabel { Visible = false }, 80, 14, 60, "下一个");
            btnOk = Put(panel9, new SimpleButton { Name = "btnOk" }, 660, 8, 90, "保存");
            btnOk.Click += btnOk_Click;
            btnCancel = Put(panel9, new SimpleButton { Name = "btnCancel" }, 760, 8, 90, "取消");
            btnCancel.Click += (s, e) => Close();

            Text = "编辑商品";
            Name = "PDDItemView";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(880, 620);
            Controls.Add(tabControl1);
            Controls.Add(panel9);
            Load += PDDItemView_Load;
        }

        /// <summary>
        /// 把控件放到父控件的指定位置；text为标签或按钮的文字，输入控件的名字
        /// </summary>
        private static T Put<T>(Control parent, T control, int x, int y, int width, string text) where T : Control
        {
            control.Location = new Point(x, y);
            control.Width = width;
            if (control is Label || control is ButtonBase)
            {
                control.Text = text;
            }
            else
            {
                control.Name = text;
            }
            parent.Controls.Add(control);
            return control;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 拼多多的平台id
        /// </summary>
        private const int PddSysId = 26;

        /// <summary>
        /// 初始化店铺下拉（拼多多店铺）
        /// </summary>
        private void InitShop()
        {
            IList<Bean> shopList = new List<Bean>();
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(new int[] { PddSysId }))
            {
                shopList.Add(new Bean(shop.Name, DataConvert.ToString(shop.Id)));
            }
            cmbShop.DataSource = shopList;
            cmbShop.DisplayMember = "Name";
            cmbShop.ValueMember = "Value";
            cmbShop.SelectedIndex = -1;
        }

        /// <summary>
        /// 店铺可发布的类目
        /// </summary>
        private IList<TELBEVEL.Response.Sort> _sortList = new List<TELBEVEL.Response.Sort>();

        /// <summary>
        /// 类目下拉：上一级所选类目的子类目
        /// </summary>
        private void BindSort(ComboBox cmb, ComboBox parent)
        {
            string parentId = parent == null ? "0" : DataConvert.ToString(parent.SelectedValue);
            cmb.DisplayMember = "Name";
            cmb.ValueMember = "Value";
            cmb.DataSource = _sortList.Where(s => s.parent_id == parentId).Select(s => new Bean(s.cat_name, s.id)).ToList();
            if (cmb.Items.Count == 0)
            {
                ComboBox[] sorts = { cmbSortFirst, cmbSortSecond, cmbSortThird, cmbSortFourth };
                for (int i = Array.IndexOf(sorts, cmb) + 1; i < sorts.Length; i++)
                {
                    sorts[i].DataSource = null;
                }
                InitProperty(parent);
            }
        }

        /// <summary>
        /// 商品属性：所选叶子类目的属性（类目发布规则），有可选值的下拉或多选，其余手写
        /// </summary>
        private void InitProperty(ComboBox leaf)
        {
            flpProperty.Controls.Clear();
            string catId = leaf == null ? null : DataConvert.ToString(leaf.SelectedValue);
            if (string.IsNullOrEmpty(catId))
            {
                return;
            }
            TELBEVEL.Response.GetGoodsCatRuleResponse rule = ToolServer.Pdd.Item.GetGoodsCatRule(new TELBEVEL.Request.GetGoodsCatRuleRequest { cat_id = catId }, DataConvert.ToInt(cmbShop.SelectedValue));
            if (rule == null || rule.Response == null || rule.Response.goods_properties_rule == null || rule.Response.goods_properties_rule.properties == null)
            {
                return;
            }
            foreach (TELBEVEL.Response.goods_properties_rule_property property in rule.Response.goods_properties_rule.properties)
            {
                if (property.values == null || property.values.Count == 0)
                {
                    flpProperty.Controls.Add(new textPropertyControl(property));
                }
                else if (property.choose_max_num > 1)
                {
                    flpProperty.Controls.Add(new ckbPropertyControl(property));
                }
                else
                {
                    flpProperty.Controls.Add(new cmbPropertyControl(property));
                }
            }
        }

        /// <summary>
        /// 店铺改变：载入店铺的运费模板和可发布的类目
        /// </summary>
        private void cmbShop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Presenter == null || cmbShop.SelectedValue == null)
            {
                return;
            }
            IList<Bean> templateList = new List<Bean>();
            foreach (Pdd_template template in Presenter.GetTemplateListByShopId(DataConvert.ToInt(cmbShop.SelectedValue)))
            {
                templateList.Add(new Bean(template.Templatename, template.Templateid));
            }
            cmbTemplate.DataSource = templateList;
            cmbTemplate.DisplayMember = "Name";
            cmbTemplate.ValueMember = "Value";

            TELBEVEL.Response.pddGoodsAuthorizationCatsResponse cats = ToolServer.Pdd.Item.pddGoodsAuthorizationCats(new TELBEVEL.Request.pddGoodsAuthorizationCatsRequest(), DataConvert.ToInt(cmbShop.SelectedValue));
            _sortList = cats != null && cats.Response != null && cats.Response.SortList != null ? cats.Response.SortList : new List<TELBEVEL.Response.Sort>();
            BindSort(cmbSortFirst, null);
        }

        /// <summary>
        /// 打开时：面料（服装类目）、商品类型和预售的显示
        /// </summary>
        private void PDDItemView_Load(object sender, EventArgs e)
        {
            if (_item == null)
            {
                return;
            }
            panelFabric.Visible = fabricEnum.fabricCatList().Contains(DataConvert.ToString(_item.Cat_id));
            if (panelFabric.Visible)
            {
                cmbFabric.SelectedValue = DataConvert.ToString(_item.fabric);
                cmbFabricContent.SelectedValue = DataConvert.ToString(_item.fabric_content);
            }
            panelCountry.Visible = IsImport(_item.Goods_type);
            panelis_pre_sale.Visible = ckbis_pre_sale.Checked;
        }

        /// <summary>
        /// 进口、保税、直邮、行邮商品：要选国家和仓库
        /// </summary>
        private static bool IsImport(string goodsType)
        {
            return goodsType == "2" || goodsType == "3" || goodsType == "4" || goodsType == "18";
        }

        private void cmbGoodsType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string goodsType = DataConvert.ToString(cmbGoodsType.SelectedValue);
            panelCountry.Visible = IsImport(goodsType);
            if (panelCountry.Visible && cmbCountry.Items.Count == 0)
            {
                initCountry(_item.ShopId);
                initWareHouse(_item.ShopId, DataConvert.ToInt(goodsType));
            }
        }

        /// <summary>
        /// 海外商品的国家
        /// </summary>
        private void initCountry(int shopId)
        {
            IList<Bean> countryList = new List<Bean>();
            TELBEVEL.Response.pddGoodsCountryGetResponse res = ToolServer.Pdd.Item.pddGoodsCountryGet(new TELBEVEL.Request.pddGoodsCountryGetRequest(), shopId);
            if (res != null && res.goods_country_get_response != null && res.goods_country_get_response.countryInfoList != null)
            {
                foreach (TELBEVEL.Response.countryInfo country in res.goods_country_get_response.countryInfoList)
                {
                    countryList.Add(new Bean(country.country_name, country.country_id));
                }
            }
            cmbCountry.DataSource = countryList;
            cmbCountry.DisplayMember = "Name";
            cmbCountry.ValueMember = "Value";
            cmbOriginCountryId.DataSource = countryList.ToList();
            cmbOriginCountryId.DisplayMember = "Name";
            cmbOriginCountryId.ValueMember = "Value";
        }

        /// <summary>
        /// 保税仓：商品的仓库
        /// </summary>
        private void initWareHouse(int shopId, int goodsType)
        {
            IList<Bean> wareHouseList = new List<Bean>();
            if (!string.IsNullOrEmpty(_item.Warehouse))
            {
                wareHouseList.Add(new Bean(_item.Warehouse, _item.Warehouse));
            }
            cmbWareHouse.DataSource = wareHouseList;
            cmbWareHouse.DisplayMember = "Name";
            cmbWareHouse.ValueMember = "Value";
        }

        /// <summary>
        /// 预售时间：秒数时间戳或日期
        /// </summary>
        private DateTime GetDateTime(string time)
        {
            long seconds;
            if (long.TryParse(time, out seconds))
            {
                return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
            }
            return DataConvert.ToDateTime(time);
        }

        private static readonly Random random = new Random();

        /// <summary>
        /// 随机字母数字串，用于图片文件名
        /// </summary>
        private string MakePassword(int length)
        {
            const string chars = "abcdefghijklmnopqrstuvwxyz0123456789";
            char[] result = new char[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = chars[random.Next(chars.Length)];
            }
            return new string(result);
        }

        /// <summary>
        /// 商品的图片目录
        /// </summary>
        private string GetPicDirectory()
        {
            string imgPath = string.IsNullOrEmpty(_item.picPath) ? Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic") : _item.picPath;
            Directory.CreateDirectory(imgPath);
            return imgPath;
        }

        /// <summary>
        /// 由轮播图生成750×352的商品主图
        /// </summary>
        private string GetTranImg(string img)
        {
            string imgPath = GetPicDirectory();
            string destImg = Path.Combine(imgPath, DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + "img.jpg");
            imageUtil.MakeThumbnail(img, destImg, 750, 352, 102400, "H");
            string destImg1 = Path.Combine(imgPath, DateTime.Now.ToString("yyyyMMddHHmmssFFF") + MakePassword(6) + ".jpg");
            _changePicSize.ChangePicSizeRectangle(750, 352, destImg, destImg1);
            return destImg1;
        }

        /// <summary>
        /// 首次打开“规格与价格”“图片”页签时展开商品的规格和图片
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage2 && !isInitSellpro)
            {
                isInitSellpro = true;
                InitSellPro();
            }
            else if (tabControl1.SelectedTab == tabPage3 && !isInitImg)
            {
                isInitImg = true;
                InitImg();
            }
        }

        /// <summary>
        /// 规格：Spec为“规格名:规格值;规格名:规格值”
        /// </summary>
        private static string[][] SplitSpec(string spec)
        {
            return DataConvert.ToString(spec).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Split(new[] { ':' }, 2)).Select(s => s.Length == 2 ? s : new[] { "", s[0] }).ToArray();
        }

        /// <summary>
        /// 展开规格：规格名、规格值和每个SKU一行
        /// </summary>
        private void InitSellPro()
        {
            string[][][] specs = _itemSkuList.Select(sku => SplitSpec(sku.Spec)).ToArray();
            int specNum = specs.Length == 0 ? 0 : specs.Max(s => s.Length);
            if (specNum == 0)
            {
                rdbNoSpec.Checked = true;
            }
            else if (specNum == 1)
            {
                rdbOneSpec.Checked = true;
            }
            else
            {
                rdbTwoSpec.Checked = true;
            }
            txbDic.Clear();
            dgvSellPro.Rows.Clear();
            ComboBox[] specCmbs = { cmbFirstSpec, cmbSecondSpec };
            FlowLayoutPanel[] specPanels = { flpFirstSpec, flpSecondSpec };
            Dictionary<string, string>[] specTags = { new Dictionary<string, string>(), new Dictionary<string, string>() };
            for (int i = 0; i < Math.Min(specNum, 2); i++)
            {
                specCmbs[i].Text = specs.Where(s => s.Length > i).Select(s => s[i][0]).FirstOrDefault();
                foreach (string value in specs.Where(s => s.Length > i).Select(s => s[i][1]).Distinct())
                {
                    TextBox txb = new TextBox { Width = 113, Text = value, Tag = "spec" + (i + 1) + num };
                    num++;
                    txb.TextChanged += new EventHandler(txb_TextChanged);
                    specPanels[i].Controls.Add(txb);
                    txbDic[DataConvert.ToString(txb.Tag)] = value;
                    specTags[i][value] = DataConvert.ToString(txb.Tag);
                }
            }
            for (int k = 0; k < _itemSkuList.Count; k++)
            {
                Sp_sku sku = _itemSkuList[k];
                DataGridViewRow row = dgvSellPro.Rows[dgvSellPro.Rows.Add()];
                row.Tag = sku;
                string[] cols = { "规格一", "规格二" };
                for (int i = 0; i < Math.Min(specs[k].Length, 2); i++)
                {
                    row.Cells[cols[i]].Value = specs[k][i][1];
                    row.Cells[cols[i]].Tag = specTags[i][specs[k][i][1]];
                }
                row.Cells["库存"].Value = sku.Quantity_delta;
                row.Cells["团购价"].Value = sku.Multi_price;
                row.Cells["单买价"].Value = sku.Price;
                row.Cells["商家编码"].Value = sku.out_sku_sn;
                row.Cells["是否上架"].Value = sku.Is_onsale != "0";
            }
            if (specNum == 0 && dgvSellPro.Rows.Count == 0)
            {
                dgvSellPro.Rows.Add();
            }
        }

        /// <summary>
        /// 展开图片：主图、缩略图、轮播图和详情图（按顺序）
        /// </summary>
        private void InitImg()
        {
            picBoxImg.ImageLocation = _item.Image_url;
            picBoxThumb.ImageLocation = _item.Thumb_url;
            picBoxHDThumb.ImageLocation = _item.Hd_thumb_url;
            flpLunbo.Controls.Clear();
            flpXiangqing.Controls.Clear();
            foreach (Sp_img img in _itemImgList.OrderBy(i => i.Priority))
            {
                FlowLayoutPanel flp = img.Type == ImgTypeXiangqing ? flpXiangqing : flpLunbo;
                if (flp == flpXiangqing)
                {
                    btnAddXiangqing_Click(this, EventArgs.Empty);
                }
                else
                {
                    btnADDlunbo_Click(this, EventArgs.Empty);
                }
                ((PicControl)flp.Controls[flp.Controls.Count - 1]).SetImg(img.Url);
            }
        }

        /// <summary>
        /// 保存：检查、收集各页签的内容，写入商品、SKU、图片、属性和规格
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txbGoodName.Text.Trim()))
            {
                XtraMessageBox.Show("请输入商品标题", "操作提示");
                return;
            }
            bool isShelfLife = tabControl1.TabPages.Contains(tpg);
            if (isShelfLife && DataConvert.ToInt(txbShelf_life.Text) <= 0)
            {
                XtraMessageBox.Show("该类目为食品类目，请在“生产规范”中填写保质期", "操作提示");
                return;
            }

            #region 基本信息
            if (cmbShop.SelectedValue != null)
            {
                _item.ShopId = DataConvert.ToInt(cmbShop.SelectedValue);
            }
            if (cmbTemplate.SelectedValue != null)
            {
                _item.templateid = DataConvert.ToString(cmbTemplate.SelectedValue);
            }
            if (cmbSortFirst.SelectedValue != null)
            {
                ComboBox deepest = new[] { cmbSortFourth, cmbSortThird, cmbSortSecond, cmbSortFirst }.First(c => c.SelectedValue != null);
                _item.Cat_id = DataConvert.ToString(deepest.SelectedValue);
                _item.Category_name = cmbSortFirst.Text;
                _item.Category_name2 = cmbSortSecond.Text;
                _item.Category_name3 = cmbSortFourth.SelectedValue == null ? cmbSortThird.Text : cmbSortThird.Text + "|" + cmbSortFourth.Text;
            }
            if (cmbGoodsType.SelectedValue != null)
            {
                _item.Goods_type = DataConvert.ToString(cmbGoodsType.SelectedValue);
            }
            if (IsImport(_item.Goods_type))
            {
                _item.Country = cmbCountry.Text;
                _item.Warehouse = DataConvert.ToString(cmbWareHouse.SelectedValue);
                _item.OriginCountryId = DataConvert.ToString(cmbOriginCountryId.SelectedValue);
            }
            _item.Shipment_limit_second = rdb24H.Checked ? "86400" : rdb120H.Checked ? "432000" : "172800";
            _item.Is_pre_sale = ckbis_pre_sale.Checked ? "1" : "0";
            if (ckbis_pre_sale.Checked)
            {
                _item.Pre_sale_time = DataConvert.ToString((long)(dateTimePicker1.Value.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds);
            }
            _item.Is_refundable = ckbis_refundable.Checked ? "1" : "0";
            _item.Customer_num = txbTeamNum.Text;
            _item.Market_price = txbMarketPrice.Text;
            _item.Goods_name = txbGoodName.Text;
            _item.Goods_desc = txbDesc.Text;
            _item.out_goods_sn = txbOutGoodsSn.Text;
            _item.weight = txbWeight.Text;
            _item.Is_folt = ckbIsFolt.Checked ? "1" : "0";
            _item.SecondHand = ckbSecondHand.Checked ? "1" : "0";
            _item.quan_guo_lian_bao = ckbQuanguoLianbao.Checked ? "1" : "0";
            _item.PostFee = txbPostFee.Text;
            if (fabricEnum.fabricCatList().Contains(DataConvert.ToString(_item.Cat_id)))
            {
                _item.fabric = DataConvert.ToString(cmbFabric.SelectedValue);
                _item.fabric_content = DataConvert.ToString(cmbFabricContent.SelectedValue);
            }
            if (isShelfLife)
            {
                _item.shelf_life = DataConvert.ToInt(txbShelf_life.Text);
                _item.production_license = txbProduction_license.Text;
                _item.production_standard_number = txbProduction_standard_number.Text;
                _item.start_production_date = dtpStart.Value;
                _item.end_production_date = dtpEnd.Value;
            }
            #endregion

            #region 规格与价格
            IList<Sp_sku> skuList = _itemSkuList;
            IList<Sp_Props> props = Presenter.getSpecByItemId(_item.Id);
            if (isInitSellpro)
            {
                dgvSellPro.EndEdit();
                skuList = new List<Sp_sku>();
                IList<Sp_Props> newProps = new List<Sp_Props>();
                string[] specNames = { cmbFirstSpec.Text, cmbSecondSpec.Text };
                string[] cols = { "规格一", "规格二" };
                int specNum = rdbTwoSpec.Checked ? 2 : rdbOneSpec.Checked ? 1 : 0;
                foreach (DataGridViewRow row in dgvSellPro.Rows)
                {
                    Sp_sku sku = row.Tag as Sp_sku ?? new Sp_sku();
                    List<string> spec = new List<string>();
                    for (int i = 0; i < specNum; i++)
                    {
                        string value = DataConvert.ToString(row.Cells[cols[i]].Value);
                        spec.Add(specNames[i] + ":" + value);
                        if (!newProps.Any(p => p.GroupId == DataConvert.ToString(i + 1) && p.PropVaule == value))
                        {
                            Sp_Props prop = props.FirstOrDefault(p => p.PropName == specNames[i] && p.PropVaule == value) ?? new Sp_Props();
                            prop.PropName = specNames[i];
                            prop.PropVaule = value;
                            prop.GroupId = DataConvert.ToString(i + 1);
                            newProps.Add(prop);
                        }
                    }
                    sku.Spec = string.Join(";", spec);
                    sku.Quantity_delta = DataConvert.ToString(row.Cells["库存"].Value);
                    sku.Multi_price = DataConvert.ToString(row.Cells["团购价"].Value);
                    sku.Price = DataConvert.ToString(row.Cells["单买价"].Value);
                    sku.out_sku_sn = DataConvert.ToString(row.Cells["商家编码"].Value);
                    sku.Is_onsale = DataConvert.ToBoolean(row.Cells["是否上架"].Value) ? "1" : "0";
                    skuList.Add(sku);
                }
                props = newProps;
            }
            if (skuList.Count > 0)
            {
                _item.minSinglePrice = DataConvert.ToString(skuList.Min(s => DataConvert.ToDecimal(s.Price)));
                _item.maxSinglePrice = DataConvert.ToString(skuList.Max(s => DataConvert.ToDecimal(s.Price)));
                _item.minTeamPrice = DataConvert.ToString(skuList.Min(s => DataConvert.ToDecimal(s.Multi_price)));
                _item.maxTeamPrice = DataConvert.ToString(skuList.Max(s => DataConvert.ToDecimal(s.Multi_price)));
            }
            #endregion

            #region 图片
            IList<Sp_img> imgList = _itemImgList;
            if (isInitImg)
            {
                _item.Image_url = picBoxImg.ImageLocation;
                _item.Thumb_url = picBoxThumb.ImageLocation;
                _item.Hd_thumb_url = picBoxHDThumb.ImageLocation;
                imgList = new List<Sp_img>();
                foreach (FlowLayoutPanel flp in new[] { flpLunbo, flpXiangqing })
                {
                    foreach (PicControl pic in flp.Controls.OfType<PicControl>().Where(p => !string.IsNullOrEmpty(p.GetImg())))
                    {
                        Sp_img old = _itemImgList.FirstOrDefault(i => i.Url == pic.GetImg());
                        imgList.Add(new Sp_img
                        {
                            Url = pic.GetImg(),
                            Type = flp == flpLunbo ? ImgTypeLunbo : ImgTypeXiangqing,
                            Priority = imgList.Count + 1,
                            Width = old == null ? 0 : old.Width,
                            Height = old == null ? 0 : old.Height
                        });
                    }
                }
            }
            #endregion

            #region 商品属性
            IList<Sp_property> propertyList = Presenter.getPropertyByItemId(_item.Id);
            if (flpProperty.Controls.Count > 0)
            {
                propertyList = new List<Sp_property>();
                foreach (Control conn in flpProperty.Controls)
                {
                    IEnumerable<Sp_property> values = conn is textPropertyControl ? ((textPropertyControl)conn).GetPropertyList()
                        : conn is cmbPropertyControl ? ((cmbPropertyControl)conn).GetPropertyList()
                        : conn is ckbPropertyControl ? ((ckbPropertyControl)conn).GetPropertyList() : new List<Sp_property>();
                    foreach (Sp_property property in values)
                    {
                        propertyList.Add(property);
                    }
                }
            }
            #endregion

            Presenter.SaveNew(_item, imgList, skuList, propertyList, props);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
