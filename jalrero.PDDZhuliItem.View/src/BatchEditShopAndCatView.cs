using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 批量修改上传店铺与商品类目：拼多多店铺，店铺的一至四级类目（可先刷新店铺类目）
    /// </summary>
    public class BatchEditShopAndCatView : BatchEditView
    {
        private ComboBox cmbShop;
        private ComboBox[] cmbSorts = new ComboBox[4];

        public BatchEditShopAndCatView()
            : this("批量修改商品类目与上传店铺")
        {
        }

        protected BatchEditShopAndCatView(string title)
            : base(title)
        {
            IList<Bean> shopList = new List<Bean>();
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(new int[] { 26 }))
            {
                shopList.Add(new Bean(shop.Name, DataConvert.ToString(shop.Id)));
            }
            cmbShop = AddCombo("cmbShop", "上传店铺", shopList, false);
            string[] labels = { "一级类目", "二级类目", "三级类目", "四级类目" };
            for (int i = 0; i < cmbSorts.Length; i++)
            {
                cmbSorts[i] = AddCombo("cmbSort" + (i + 1), labels[i], new List<Bean>(), false);
                cmbSorts[i].SelectedIndexChanged += new EventHandler(cmbSort_SelectedIndexChanged);
            }
            Button btnRefresh = Add("", new Button { Name = "btnRefreshSort", Text = "刷新店铺类目" }, 32);
            btnRefresh.Click += delegate
            {
                if (ShopId > 0)
                {
                    ToolServer.ShopData.RefreshPddSort(ShopId);
                    LoadSorts(0);
                }
            };
            cmbShop.SelectedIndexChanged += delegate { LoadSorts(0); };
            LoadSorts(0);
        }

        public int ShopId
        {
            get { return DataConvert.ToInt(ComboValue(cmbShop)); }
            set { cmbShop.SelectedItem = cmbShop.Items.Cast<Bean>().FirstOrDefault(bean => bean.Value == DataConvert.ToString(value)); }
        }

        /// <summary>
        /// 选中的最末一级类目
        /// </summary>
        public string CatId { get; private set; }

        /// <summary>
        /// 选中的各级类目名称
        /// </summary>
        public IList<string> CatNames { get; private set; }

        /// <summary>
        /// 载入第 level 级类目：一级按店铺取，以下按上一级选中的类目取
        /// </summary>
        private void LoadSorts(int level)
        {
            for (int i = level; i < cmbSorts.Length; i++)
            {
                cmbSorts[i].Items.Clear();
            }
            IList<Pdd_sort> sorts = level == 0
                ? ToolServer.ShopData.GetPddSortsByShopIdAndLevel(ShopId, 1)
                : ToolServer.ShopData.GetPddSortsByParentKey(ShopId, DataConvert.ToInt(ComboValue(cmbSorts[level - 1])));
            foreach (Pdd_sort sort in sorts ?? new List<Pdd_sort>())
            {
                cmbSorts[level].Items.Add(new Bean(sort.Cat_name, DataConvert.ToString(sort.Cat_id)));
            }
            if (cmbSorts[level].Items.Count > 0)
            {
                cmbSorts[level].SelectedIndex = 0;
            }
            else
            {
                SetCat();
            }
        }

        private void cmbSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            int level = Array.IndexOf(cmbSorts, sender) + 1;
            if (level < cmbSorts.Length)
            {
                LoadSorts(level);
            }
            else
            {
                SetCat();
            }
        }

        private void SetCat()
        {
            CatId = "";
            CatNames = new List<string>();
            foreach (ComboBox cmb in cmbSorts)
            {
                Bean bean = cmb.SelectedItem as Bean;
                if (bean != null)
                {
                    CatId = bean.Value;
                    CatNames.Add(bean.Name);
                }
            }
        }
    }
}
