using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Common;
using Renrafen.Tool.ComModule.Commom;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.View;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using System.Data.OleDb;
using TELBEVEL;
using DevExpress.Utils.Controls;
namespace jalrero.PDDZhuliItem.View
{
    public partial class PDDItemView : DevExpress.XtraEditors.XtraForm
    {
        public IPDDItemPresenter Presenter { get; set; }

        #region 变量
        private Sp_pddItem _item;
        /// <summary>
        /// 辅料选项卡
        /// </summary>
        TabPage tpg;
        public IOrderListPresenter OrderListPresenter;
        private int num = 1000;
        private bool isInitSellpro = false;
        private bool isInitImg = false;
        private List<string> _imgList = new List<string>();//上传图片成功之后返回的图片绝对路径

        private IList<Sp_pddItem> _itemList;
        private IList<Sp_sku> _itemSkuList = new List<Sp_sku>();
        private IList<Sp_img> _itemImgList = new List<Sp_img>();
        private ChangePicSize _changePicSize = new ChangePicSize();
        private ImageOperator imageUtil = new ImageOperator();
        #endregion
        /*模板属性控件集合*/
        Dictionary<string, string> txbDic = new Dictionary<string, string>();

        #region 控件
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel basePanel;
        private ComboBox cmbSortThird;
        private ComboBox cmbSortSecond;
        private ComboBox cmbSortFirst;
        private Label label2;
        private DevExpress.XtraEditors.SimpleButton btnAddShop;
        private ComboBox cmbShop;
        private Label label5;
        private TextBox txbTeamNum;
        private Label label9;
        private Panel panel1;
        private CheckBox ckbis_refundable;
        private CheckBox ckbis_pre_sale;
        private RadioButton rdb48H;
        private RadioButton rdb24H;
        private Label label4;
        private Label label3;
        private Label label1;
        private TextBox txbGoodName;
        private Label lblGoodsNameNum;
        private Label label6;
        private Label lblGoodsDescNum;
        private TextBox txbDesc;
        private Label label7;
        private TextBox txbMarketPrice;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel2;
        private RadioButton rdbTwoSpec;
        private RadioButton rdbOneSpec;
        private Label label8;
        private RadioButton rdbNoSpec;
        private FlowLayoutPanel flpFirstSpec;
        private Panel panel3;
        private Label label10;
        private ComboBox cmbFirstSpec;
        private Button btnAddSpec1;
        private FlowLayoutPanel flpSecondSpec;
        private Panel panel4;
        private Button btnAddSpec2;
        private ComboBox cmbSecondSpec;
        private Label label11;
        private FlowLayoutPanel flowLayoutPanel3;
        private Panel panel5;
        private Button btnBatchAdd;
        private Label label12;
        private TextBox txbSinglePrice;
        private TextBox txbTeamPrice;
        private TextBox txbNum;
        private Label label14;
        private Label label13;
        private DataGridView dgvSellPro;
        private TabPage tabPage3;
        private FlowLayoutPanel flowLayoutPanel4;
        private Panel panel6;
        private PictureBox picBoxImg;
        private Label label15;
        private Label lblThumb;
        private PictureBox picBoxThumb;
        private Label lblHDThumb;
        private PictureBox picBoxHDThumb;
        private Panel panel7;
        private Label label18;
        private FlowLayoutPanel flpLunbo;
        private Panel panel8;
        private Label label19;
        private FlowLayoutPanel flpXiangqing;
        private Button btnADDlunbo;
        private Button btnAddXiangqing;
        private PicControl picControl2;
        private PicControl picControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private Panel panel9;
        private LinkLabel lkbUp;
        private LinkLabel lkbDown;
        private Label label16;
        private TextBox txbOutGoodsSn;
        private TabPage tabPage4;
        private TextBox txbShelf_life;
        private Renrafen.ToolBox.Controls.RenrafenLabel renrafenLabel1;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private Label 生产日期;
        private Label label17;
        private TextBox txbProduction_standard_number;
        private Label label21;
        private TextBox txbProduction_license;
        private Label label20;
        private Label label22;
        private DevExpress.XtraEditors.SimpleButton btnAddnewTemplate;
        private ComboBox cmbTemplate;
        private Panel panelFabric;
        private ComboBox cmbFabricContent;
        private Label label24;
        private ComboBox cmbFabric;
        private Label label23;
        private Panel panelWeight;
        private Label label25;
        private TextBox txbWeight;
        private Label label26;
        private DevExpress.XtraEditors.SimpleButton btnRreshSort;
        private Label label27;
        private Panel panelis_pre_sale;
        private DateTimePicker dateTimePicker1;
        private Label label29;
        private Panel panelCountry;
        private ComboBox cmbCountry;
        private CheckBox ckbSecondHand;
        private CheckBox ckbIsFolt;
        private ComboBox cmbSortFourth;
        private TabPage tabProperty;
        private FlowLayoutPanel flpProperty;
        private TextBox txbPostFee;
        private Label label28;
        private CheckBox ckbQuanguoLianbao;
        private ComboBox cmbGoodsType;
        private ComboBox cmbWareHouse;
        private RadioButton rdb120H;
        private ComboBox cmbOriginCountryId;
        #endregion

        public PDDItemView(IOrderListPresenter orderlistPresenter)
        {
            OrderListPresenter = orderlistPresenter;
            base.Icon = ToolServer.ToolBoxIcon;
            InitializeComponent();

            InitShop();
            InitSpecCmb();
            InitCmbGoodsType();
            InitDGV();
            tpg = this.tabPage4;
            _imgList = new List<string>();

        }

        #region 初始化商品类别
        private void InitCmbGoodsType()
        {
            IList<Bean> itemList = new List<Bean>();

            Bean bean1 = new Bean();
            bean1.Value = "1";
            bean1.Name = "普通商品";
            itemList.Add(bean1);
            Bean bean2 = new Bean();
            bean2.Value = "2";
            bean2.Name = "进口商品";
            itemList.Add(bean2);
            Bean bean3 = new Bean();
            bean3.Value = "3";
            bean3.Name = "直供（保税）商品";
            itemList.Add(bean3);
            Bean bean4 = new Bean();
            bean4.Value = "4";
            bean4.Name = "直邮商品";
            itemList.Add(bean4);
            Bean bean5 = new Bean();
            bean5.Value = "18";
            bean5.Name = "行邮商品";
            itemList.Add(bean5);

            cmbGoodsType.DataSource = itemList;
            cmbGoodsType.DisplayMember = "Name";
            cmbGoodsType.ValueMember = "Value";
        }
        #endregion

        /// <summary>
        /// 展现要编辑的商品
        /// </summary>
        /// <param name="item">商品信息</param>
        /// <param name="skuList">规格集合</param>
        /// <param name="imgList">图片集合</param>
        public void EditItem(Sp_pddItem item, IList<Sp_sku> skuList, IList<Sp_img> imgList)
        {
            EditItem(item, skuList, imgList, null);
        }
        /// <summary>
        /// 展现要编辑的商品
        /// </summary>
        /// <param name="item">商品信息</param>
        /// <param name="skuList">规格集合</param>
        /// <param name="imgList">图片集合</param>
        /// <param name="propertyList">商品属性</param>
        public void EditItem(Sp_pddItem item, IList<Sp_sku> skuList, IList<Sp_img> imgList, IList<Sp_property> propertyList)
        {
            _item = item;
            _itemSkuList = skuList;
            _itemImgList = imgList;
            isInitSellpro = false;
            isInitImg = false;

            #region 选择绑定店铺
            foreach (Bean bean in cmbShop.Items)
            {
                if (bean.Value == DataConvert.ToString(item.ShopId))
                {
                    cmbShop.SelectedItem = bean;
                    break;
                }
            }
            #endregion
            #region 选择商品模板
            foreach (Bean bean in cmbTemplate.Items)
            {
                if (bean.Value == DataConvert.ToString(item.templateid))
                {
                    cmbTemplate.SelectedItem = bean;
                    break;
                }
            }
            #endregion

            #region 选择类别
            foreach (Bean bean in cmbSortFirst.Items)
            {
                if (bean.Name == DataConvert.ToString(item.Category_name))
                {
                    cmbSortFirst.SelectedItem = bean;
                    break;
                }
            }
            foreach (Bean bean in cmbSortSecond.Items)
            {
                if (bean.Name == DataConvert.ToString(item.Category_name2))
                {
                    cmbSortSecond.SelectedItem = bean;
                    break;
                }
            }
            string cat3 = "";
            string cat4 = "";
            if (item.Category_name3.IndexOf("|") >= 0)
            {
                cat3 = item.Category_name3.Split('|')[0];
                cat4 = item.Category_name3.Split('|')[1];
            }
            else
            {
                cat3 = item.Category_name3;
            }
            foreach (Bean bean in cmbSortThird.Items)
            {
                if (bean.Name == DataConvert.ToString(cat3))
                {
                    cmbSortThird.SelectedItem = bean;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(cat4) && cat4 != "无需选择")
            {
                foreach (Bean bean in cmbSortFourth.Items)
                {
                    if (bean.Name == DataConvert.ToString(cat4))
                    {
                        cmbSortFourth.SelectedItem = bean;
                        break;
                    }
                }
            }

            #endregion

            #region 商品类型 保税;进口;直邮;特殊物品

            foreach (Bean bean in cmbGoodsType.Items)
            {
                if (bean.Value == item.Goods_type)
                {
                    cmbGoodsType.SelectedItem = bean;
                    break;
                }
            }
            if (item.Goods_type != "1")
            {
                if (item.Goods_type == "2" || item.Goods_type == "3" || item.Goods_type == "4" || item.Goods_type == "18")
                {
                    initCountry(item.ShopId);
                    initWareHouse(item.ShopId, DataConvert.ToInt(item.Goods_type));
                    foreach (Bean bean in cmbCountry.Items)
                    {
                        if (bean.Name == DataConvert.ToString(item.Country))
                        {
                            cmbCountry.SelectedItem = bean;
                            break;
                        }
                    }
                    foreach (Bean bean in cmbWareHouse.Items)
                    {
                        if (bean.Value == DataConvert.ToString(item.Warehouse))
                        {
                            cmbWareHouse.SelectedItem = bean;
                            break;
                        }
                    }
                    foreach (Bean bean in cmbOriginCountryId.Items)
                    {
                        if (bean.Value == DataConvert.ToString(item.OriginCountryId))
                        {
                            cmbOriginCountryId.SelectedItem = bean;
                            break;
                        }
                    }

                }
            }
            #endregion

            #region 发货时间
            if (item.Shipment_limit_second == "86400")
            {
                rdb24H.Checked = true;
            }
            else if (item.Shipment_limit_second == "432000")
            {
                rdb120H.Checked = true;
            }
            else
            {
                rdb48H.Checked = true;
            }
            #endregion

            if (item.Is_pre_sale=="1")
            {
                this.ckbis_pre_sale.Checked = true;
                if (string.IsNullOrEmpty(item.Pre_sale_time))
                {
                    this.dateTimePicker1.Value = DateTime.Now;
                }
                else
                {
                    this.dateTimePicker1.Value = this.GetDateTime(item.Pre_sale_time);
                }
                
            }
            else
            {
                this.ckbis_pre_sale.Checked = false;
            }

            #region 支持无理由退货
            if (item.Is_refundable == "1")
            {
                this.ckbis_refundable.Checked = true;
            }
            else
            {
                this.ckbis_refundable.Checked = false;
            }
            #endregion
            
            #region 成团人数
            this.txbTeamNum.Text = DataConvert.ToString(item.Customer_num);
            #endregion

            #region 市场价
            this.txbMarketPrice.Text = DataConvert.ToString(item.Market_price);
            #endregion

            #region 商品名称
            this.txbGoodName.Text = item.Goods_name;
            #endregion

            #region 商品详情
            this.txbDesc.Text = item.Goods_desc;
            #endregion

            #region 商家外部编码
            this.txbOutGoodsSn.Text = item.out_goods_sn;
            #endregion

            #region 重量
            this.txbWeight.Text = item.weight;
            #endregion

            #region 是否含有商标
            ckbIsFolt.Checked = DataConvert.ToBoolean(item.Is_folt);
            #endregion

            #region 是否二手
            this.ckbSecondHand.Checked = DataConvert.ToBoolean(item.SecondHand);
            #endregion

            #region 勾选全国联保
            this.ckbQuanguoLianbao.Checked = DataConvert.ToBoolean(item.quan_guo_lian_bao);
            #endregion

            #region 邮费
            if (string.IsNullOrEmpty(item.PostFee))
            {
                txbPostFee.Text = "0";
            }
            else
            {
                txbPostFee.Text = item.PostFee;
            }


            #endregion

            #region 商品属性

            if (propertyList != null && flpProperty.Controls != null)
            {
                foreach (Control conn in flpProperty.Controls)
                {
                    if (conn.GetType().ToString() == "jalrero.PDDZhuliItem.View.textPropertyControl")
                    {
                        textPropertyControl multiCombox = conn as textPropertyControl;
                        if (multiCombox != null && multiCombox.Property != null)
                        {
                            foreach (Sp_property sp_Property in propertyList)
                            {
                                if (sp_Property.Template_pid == multiCombox.Property.id)
                                {
                                    multiCombox.SetPropertyValue(sp_Property.Value);
                                    break;
                                }
                            }
                        }
                    }
                    else if (conn.GetType().ToString() == "jalrero.PDDZhuliItem.View.dateTimePropertyControl")
                    {
                        dateTimePropertyControl multiCombox = conn as dateTimePropertyControl;
                        if (multiCombox != null && multiCombox.Property != null)
                        {
                            foreach (Sp_property sp_Property in propertyList)
                            {
                                if (sp_Property.Template_pid == multiCombox.Property.id)
                                {
                                    multiCombox.SetPropertyValue(sp_Property.Value);
                                    break;
                                }
                            }
                        }
                    }
                    else if (conn.GetType().ToString() == "jalrero.PDDZhuliItem.View.cmbPropertyControl")
                    {
                        cmbPropertyControl multiCombox = conn as cmbPropertyControl;
                        if (multiCombox != null && multiCombox.Property != null)
                        {
                            foreach (Sp_property sp_Property in propertyList)
                            {
                                if (sp_Property.Template_pid == multiCombox.Property.id)
                                {
                                    if (sp_Property.Name_alias == "品牌" || sp_Property.Name_alias == "*品牌")
                                    {
                                        multiCombox.SetBrandPropertyValue(sp_Property.Vid, sp_Property.Value);
                                    }
                                    else
                                    {
                                        multiCombox.SetPropertyValue(sp_Property.Vid);
                                    }

                                    break;
                                }
                            }
                        }
                    }
                    else if (conn.GetType().ToString() == "jalrero.PDDZhuliItem.View.ckbPropertyControl")
                    {
                        ckbPropertyControl multiCombox = conn as ckbPropertyControl;
                        if (multiCombox != null && multiCombox.Property != null)
                        {
                            foreach (Sp_property sp_Property in propertyList)
                            {
                                if (sp_Property.Template_pid == multiCombox.Property.id)
                                {
                                    multiCombox.SetPropertyValue(sp_Property.Vid);
                                }
                            }
                        }
                    }
                }

            }
            #endregion

            bool isShelfLife = false;
            bool checkRuleLimit = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", ""));

            if (checkRuleLimit)
            {
                TELBEVEL.RuleLimitGetResponse ruleLimitGetResponse = PDDZhuliUtil.RuleLimitGet(_item.ShopId, DataConvert.ToString(item.Cat_id));
                if (ruleLimitGetResponse != null && ruleLimitGetResponse.ruleLimit != null)
                {
                    isShelfLife = DataConvert.ToBoolean(ruleLimitGetResponse.ruleLimit.shelf_life);
                }
            }
            if (isShelfLife == false)
            {
                string foodCat = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "FoodCatValue", "");
                string[] foodCatArr = foodCat.Split(';');
                foreach (string catName in foodCatArr)
                {
                    if (!string.IsNullOrEmpty(catName)
                        && (item.Category_name + ">>" + item.Category_name2 + ">>" + item.Category_name3)
                       .IndexOf(catName) >= 0)
                    {
                        isShelfLife = true;
                        break;
                    }
                }
            }
            if (isShelfLife)
            {
                if (!this.tabControl1.TabPages.Contains(this.tpg))
                {
                    this.tabControl1.TabPages.Insert(3, this.tpg);//插入生产规范的选项卡
                }
                #region 保质期
                txbShelf_life.Text = DataConvert.ToString(item.shelf_life);
                #endregion
                #region 食品生产许可证/商品备案号
                this.txbProduction_license.Text = item.production_license;
                #endregion
                #region 商品执行标准
                this.txbProduction_standard_number.Text = item.production_standard_number;
                #endregion
                #region 生产日期 开始日期和截至日期
                if (item.start_production_date > DataConvert.ToDateTime("1970/1/1"))
                {
                    this.dtpStart.Value = DataConvert.ToDateTime(item.start_production_date);
                }
                else
                {
                    this.dtpStart.Value = DataConvert.ToDateTime("1970/1/1");
                }
                if (item.end_production_date > DataConvert.ToDateTime("1970/1/1"))
                {
                    this.dtpEnd.Value = DataConvert.ToDateTime(item.end_production_date);
                }
                else
                {
                    this.dtpEnd.Value = DataConvert.ToDateTime("1970/1/1");
                }
                #endregion
            }
            else
            {
                if (tabControl1.TabPages.Contains(tpg))
                {
                    tabControl1.TabPages.Remove(tpg);
                }
            }
        }
    }
}
