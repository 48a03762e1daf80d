using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 采集的商品列表：按店铺、上传状态、关键字查询，分页显示
    /// </summary>
    public partial class OrderListView : UserControl
    {
        public IOrderListPresenter OrderListPresenter;

        /// <summary>
        /// 分页：页码与该页的商品
        /// </summary>
        private Dictionary<int, IList<Sp_pddItem>> _dicSpPddItem = new Dictionary<int, IList<Sp_pddItem>>();
        private int _pageNum;
        private int _currPage = 1;
        private int _countPage = 1;
        private int _pageSize;
        private int _totalCount;

        public OrderListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 店铺（拼多多店铺，0为全部）与上传状态的选择
        /// </summary>
        public void InitShop()
        {
            List<Bean> shops = new List<Bean>();
            shops.Add(new Bean("全部店铺", "0"));
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(new int[] { 26 }))
            {
                shops.Add(new Bean(shop.Name, DataConvert.ToString(shop.Id)));
            }
            cmbshop.DisplayMember = "Name";
            cmbshop.ValueMember = "Value";
            cmbshop.DataSource = shops;
            cmbState.DisplayMember = "Name";
            cmbState.ValueMember = "Value";
            cmbState.DataSource = new List<Bean> { new Bean("未上传", "0"), new Bean("已上传", "1") };
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            int shopId = DataConvert.ToInt(cmbshop.SelectedValue);
            int state = DataConvert.ToInt(cmbState.SelectedValue);
            OrderListPresenter.Search(shopId, state, txtSearchCondition.Text.Trim());
        }

        private void dgvOrderList_SelectionChanged(object sender, EventArgs e)
        {
            lblSelected.Text = "已选择" + dgvOrderList.SelectedRows.Count + "条";
        }

        /// <summary>
        /// 删除选中的商品（连同其图片目录）
        /// </summary>
        private void tsDelSelected_Click(object sender, EventArgs e)
        {
            List<int> itemIds = new List<int>();
            foreach (DataGridViewRow row in dgvOrderList.SelectedRows)
            {
                itemIds.Add(DataConvert.ToInt(row.Cells["colProductId"].Value));
            }
            if (itemIds.Count == 0)
            {
                XtraMessageBox.Show("请先勾选需要删除的商品");
                return;
            }
            if (XtraMessageBox.Show("您确定要删除选中的" + itemIds.Count + "个商品吗?", "操作提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            OrderListPresenter.delItemListByIds(itemIds);
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// 编辑：打开商品的编辑窗体，保存后刷新该行
        /// </summary>
        private void dgvOrderList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgvOrderList.Columns[e.ColumnIndex].Name != "colEdit")
            {
                return;
            }
            int itemId = DataConvert.ToInt(dgvOrderList.Rows[e.RowIndex].Cells["colProductId"].Value);
            PDDItemView view = new PDDItemView(OrderListPresenter);
            view.Presenter = ObjectGetter.GetPresenter<IPDDItemPresenter>();
            view.EditItem(OrderListPresenter.GetSpItem(itemId), OrderListPresenter.getSkuByItemId(itemId), view.Presenter.getImgByItemId(itemId), view.Presenter.getPropertyByItemId(itemId));
            if (view.ShowDialog() == DialogResult.OK)
            {
                LoadDgvView(itemId);
            }
        }
    }
}
