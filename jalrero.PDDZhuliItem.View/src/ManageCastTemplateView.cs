using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 运费模板：按店铺列出本地保存的模板，从拼多多刷新店铺的模板，删除模板；确定时选中的模板为 SelectedTemplate
    /// </summary>
    public class ManageCastTemplateView : XtraForm
    {
        private IOrderListPresenter _presenter;
        private ComboBox cmbShop = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(60, 15), Width = 200 };
        private ListView lvTemplate = new ListView { View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Location = new Point(15, 50), Size = new Size(440, 230) };
        private Button btnReflush = new Button { Text = "刷新模板", Location = new Point(275, 14), Width = 85 };
        private Button btnDelete = new Button { Text = "删除模板", Location = new Point(370, 14), Width = 85 };

        public ManageCastTemplateView(IOrderListPresenter presenter)
        {
            _presenter = presenter;
            Text = "运费模板";
            ClientSize = new Size(470, 330);
            lvTemplate.Columns.Add("店铺", 120);
            lvTemplate.Columns.Add("模板名称", 190);
            lvTemplate.Columns.Add("模板ID", 110);
            Controls.AddRange(new Control[] { new Label { Text = "店铺", Location = new Point(15, 18), AutoSize = true }, cmbShop, btnReflush, btnDelete, lvTemplate });
            DialogButtons.Add(this, 292);
            cmbShop.Items.Add(new Bean("全部", "0"));
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(new int[] { 26 }))
            {
                cmbShop.Items.Add(new Bean(shop.Name, DataConvert.ToString(shop.Id)));
            }
            cmbShop.SelectedIndexChanged += delegate { LoadTemplate(); };
            btnReflush.Click += new EventHandler(btnReflush_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            cmbShop.SelectedIndex = 0;
        }

        public int ShopId
        {
            get { return DataConvert.ToInt(((Bean)cmbShop.SelectedItem).Value); }
            set
            {
                foreach (Bean bean in cmbShop.Items)
                {
                    if (bean.Value == DataConvert.ToString(value))
                    {
                        cmbShop.SelectedItem = bean;
                    }
                }
            }
        }

        public Pdd_template SelectedTemplate
        {
            get { return lvTemplate.SelectedItems.Count > 0 ? (Pdd_template)lvTemplate.SelectedItems[0].Tag : null; }
        }

        private void LoadTemplate()
        {
            lvTemplate.Items.Clear();
            foreach (Pdd_template template in _presenter.GetTemplateListByShopId(ShopId))
            {
                Sys_shop shop = ToolServer.ShopData.GetShopById(template.Shopid);
                ListViewItem row = new ListViewItem(new string[] { shop != null ? shop.Name : "", template.Templatename, template.Templateid });
                row.Tag = template;
                lvTemplate.Items.Add(row);
            }
        }

        /// <summary>
        /// 刷新选中店铺（全部时为每个店铺）的运费模板
        /// </summary>
        private void btnReflush_Click(object sender, EventArgs e)
        {
            foreach (Bean bean in cmbShop.Items)
            {
                int shopId = DataConvert.ToInt(bean.Value);
                if (shopId > 0 && (ShopId == 0 || ShopId == shopId))
                {
                    _presenter.reflushCastTemplate(shopId);
                }
            }
            LoadTemplate();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedTemplate == null)
            {
                XtraMessageBox.Show("请先选择要删除的运费模板");
                return;
            }
            _presenter.DeleteTemplateById(SelectedTemplate.Id);
            LoadTemplate();
        }
    }
}
