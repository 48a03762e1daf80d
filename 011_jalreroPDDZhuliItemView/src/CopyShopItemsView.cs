using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 复制店铺：选来源店铺，读出其在售的商品，勾选要复制的商品和上传的拼多多店铺
    /// </summary>
    public class CopyShopItemsView : XtraForm
    {
        private int[] _sysIds;
        private Func<int, IList<Bean>> _getShopItems;
        public IOrderListPresenter _presenter;
        private ComboBox cmbFromShop = new ComboBox { Location = new Point(100, 12), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        private ComboBox cmbToShop = new ComboBox { Location = new Point(100, 44), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        private Button btnLoad = new Button { Text = "读取商品", Location = new Point(310, 11), Width = 80 };
        private CheckedListBox lstItems = new CheckedListBox { Location = new Point(12, 78), Size = new Size(380, 200), CheckOnClick = true };

        public CopyShopItemsView(string title, int[] sysIds, Func<int, IList<Bean>> getShopItems)
        {
            Text = title;
            _sysIds = sysIds;
            _getShopItems = getShopItems;
            ClientSize = new Size(404, 330);
            Controls.AddRange(new Control[] { new Label { Text = "来源店铺", Location = new Point(12, 15), AutoSize = true }, cmbFromShop, btnLoad,
                new Label { Text = "上传到店铺", Location = new Point(12, 47), AutoSize = true }, cmbToShop, lstItems });
            DialogButtons.Add(this, 292).Click += new EventHandler(btnOk_Click);
            btnLoad.Click += new EventHandler(btnLoad_Click);
            DicItemonlinekeyAndCommon = new Dictionary<string, PDDCommonProperty>();
        }

        public void InitShop()
        {
            cmbFromShop.DisplayMember = cmbToShop.DisplayMember = lstItems.DisplayMember = "Name";
            cmbFromShop.ValueMember = cmbToShop.ValueMember = lstItems.ValueMember = "Value";
            cmbFromShop.DataSource = Shops(_sysIds);
            cmbToShop.DataSource = Shops(26);
        }

        private static List<Bean> Shops(params int[] sysIds)
        {
            List<Bean> shops = new List<Bean>();
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(sysIds))
            {
                shops.Add(new Bean(shop.Name, DataConvert.ToString(shop.Id)));
            }
            return shops;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            lstItems.Items.Clear();
            foreach (Bean item in _getShopItems(DataConvert.ToInt(cmbFromShop.SelectedValue)))
            {
                lstItems.Items.Add(item, true);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (Bean item in lstItems.CheckedItems)
            {
                DicItemonlinekeyAndCommon[item.Value] = new PDDCommonProperty { shopId = DataConvert.ToInt(cmbToShop.SelectedValue), fromshopId = DataConvert.ToInt(cmbFromShop.SelectedValue) };
            }
        }

        public Dictionary<string, PDDCommonProperty> DicItemonlinekeyAndCommon { get; set; }
    }
}
