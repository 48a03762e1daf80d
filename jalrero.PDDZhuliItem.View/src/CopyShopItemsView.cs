using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.Common;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 复制店铺：上传的公共属性，选来源店铺，读出其在售的商品，勾选要复制的商品
    /// </summary>
    public class CopyShopItemsView : CommonPropertyView
    {
        private int[] _sysIds;
        private Func<int, IList<Bean>> _getShopItems;
        private ComboBox cmbFromShop;
        private CheckedListBox lstItems;
        private int _loadedShopId;

        public CopyShopItemsView(string title, int[] sysIds, Func<int, IList<Bean>> getShopItems)
            : base(title)
        {
            _sysIds = sysIds;
            _getShopItems = getShopItems;
            cmbFromShop = AddCombo("cmbFromShop", "来源店铺", new List<Bean>(), false);
            Add("", new Button { Name = "btnLoad", Text = "读取商品" }, 32).Click += new EventHandler(btnLoad_Click);
            lstItems = Add("商品", new CheckedListBox { Name = "lstItems", Height = 200, CheckOnClick = true }, 210);
            AddButtons().Click += new EventHandler(btnOk_Click);
            DicItemonlinekeyAndCommon = new Dictionary<string, PDDCommonProperty>();
        }

        public void InitShop()
        {
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(_sysIds))
            {
                cmbFromShop.Items.Add(new Bean(shop.Name, DataConvert.ToString(shop.Id)));
            }
            if (cmbFromShop.Items.Count > 0)
            {
                cmbFromShop.SelectedIndex = 0;
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            lstItems.Items.Clear();
            _loadedShopId = DataConvert.ToInt(ComboValue(cmbFromShop));
            foreach (Bean item in _getShopItems(_loadedShopId))
            {
                lstItems.Items.Add(item, true);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (Bean item in lstItems.CheckedItems)
            {
                PDDCommonProperty common = NewCommonProperty();
                common.fromshopId = _loadedShopId;
                DicItemonlinekeyAndCommon[item.Value] = common;
            }
        }

        public Dictionary<string, PDDCommonProperty> DicItemonlinekeyAndCommon { get; set; }
    }
}
