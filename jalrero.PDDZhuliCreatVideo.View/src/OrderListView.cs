using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliCreatVideo.View
{
    /// <summary>
    /// 店铺在拼多多上的商品：下载、筛选、主图视频、上下架、删除、多多进宝推广、价格合规
    /// </summary>
    public class OrderListView : UserControl
    {
        private ComboBox cmbShop = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private ComboBox cmbState = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
        private ComboBox cmbVideoStatus = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
        private TextBox txtGoodsName = new TextBox { Width = 160 };
        private DataGridView dgvItems = new DataGridView();

        public IOrderListPresenter OrderListPresenter { get; set; }

        public OrderListView()
        {
            cmbState.Items.AddRange(new object[] { "全部", "在售", "已下架" });
            cmbVideoStatus.Items.AddRange(new object[] { "全部", "100 无视频", "101 已有视频", "0 已上传", "2 审核通过", "3 审核未通过" });
            cmbState.SelectedIndex = 0;
            cmbVideoStatus.SelectedIndex = 0;
            FlowLayoutPanel condition = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            condition.Controls.AddRange(new Control[] { new Label { Text = "店铺", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, cmbShop,
                new Label { Text = "状态", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, cmbState,
                new Label { Text = "视频", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, cmbVideoStatus,
                new Label { Text = "商品名称", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, txtGoodsName,
                NewButton("查询", btnSearch_Click), NewButton("下载店铺商品", btnDownload_Click) });
            ToolStrip toolStrip = new ToolStrip { Dock = DockStyle.Top };
            toolStrip.Items.Add("抓取源商品视频", null, tsCatchVideo_Click);
            toolStrip.Items.Add("主图生成视频", null, tsCreateVideo_Click);
            toolStrip.Items.Add("上传本地视频", null, tsUploadVideo_Click);
            toolStrip.Items.Add("绑定视频", null, tsBindVideo_Click);
            toolStrip.Items.Add("刷新视频状态", null, tsFlushVideoStatus_Click);
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add("上架", null, tsOnSale_Click);
            toolStrip.Items.Add("下架", null, tsOffSale_Click);
            toolStrip.Items.Add("下架(商家后台)", null, tsOffSaleByCookie_Click);
            toolStrip.Items.Add("删除", null, tsDelGoods_Click);
            toolStrip.Items.Add(new ToolStripSeparator());
            toolStrip.Items.Add("全店推广", null, tsMallCpsUnit_Click);
            toolStrip.Items.Add("商品推广", null, tsGoodsCpsUnit_Click);
            toolStrip.Items.Add("价格合规", null, tsPriceCompliance_Click);

            dgvItems.Dock = DockStyle.Fill;
            dgvItems.AutoGenerateColumns = false;
            dgvItems.AllowUserToAddRows = false;
            dgvItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvItems.RowHeadersVisible = false;
            AddColumn("commitId", "商品ID", 100);
            AddColumn("Goods_name", "商品名称", 240);
            AddColumn("Is_onsale", "在售", 50);
            AddColumn("minTeamPrice", "最低拼单价", 80);
            AddColumn("maxTeamPrice", "最高拼单价", 80);
            AddColumn("VideoStatus", "视频状态", 70);
            AddColumn("Video", "视频", 160);
            AddColumn("Rate", "推广佣金", 70);
            AddColumn("CatchUrl", "源商品链接", 180).ReadOnly = false;
            dgvItems.CellEndEdit += dgvItems_CellEndEdit;
            AddColumn("UploadPrice", "预提交价格", 80);
            AddColumn("ErrorMsg", "处理结果", 200);
            Controls.Add(dgvItems);
            Controls.Add(toolStrip);
            Controls.Add(condition);
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private DataGridViewColumn AddColumn(string property, string header, int width)
        {
            DataGridViewColumn column = new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = width, ReadOnly = true };
            dgvItems.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// 填入的源商品链接（价格合规按它取价格）
        /// </summary>
        private void dgvItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            OrderListPresenter.UpdateItem(dgvItems.Rows[e.RowIndex].DataBoundItem as Sp_pddItem);
        }

        /// <summary>
        /// 显示视图：拼多多店铺列表与商品列表
        /// </summary>
        public void showView()
        {
            cmbShop.DisplayMember = "Name";
            cmbShop.DataSource = ToolServer.ShopData.GetShopsBySys(new int[] { 26 }).ToList();
            Search();
        }

        private Sys_shop CurrentShop
        {
            get { return cmbShop.SelectedItem as Sys_shop; }
        }

        private void Search()
        {
            int status = cmbState.SelectedIndex == 1 ? 1 : (cmbState.SelectedIndex == 2 ? 0 : -1);
            string videoStatus = cmbVideoStatus.SelectedIndex == 0 ? "" : cmbVideoStatus.Text.Split(' ')[0];
            dgvItems.DataSource = CurrentShop == null ? new List<Sp_pddItem>()
                : OrderListPresenter.GetItemsByInfo(CurrentShop.Id, status, txtGoodsName.Text.Trim(), videoStatus).ToList();
        }

        private List<Sp_pddItem> SelectedItems()
        {
            List<Sp_pddItem> list = dgvItems.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as Sp_pddItem).ToList();
            if (list.Count == 0)
            {
                MessageBox.Show("请先选择商品", "提示");
            }
            return list;
        }

        /// <summary>
        /// 逐个处理选中的商品，刷新列表，列出出错的商品
        /// </summary>
        private void Excute(string caption, ExcuteDelegate excute, params object[] parms)
        {
            Dictionary<string, string> errors = ExcuteUseProgessBar.Excute(caption, excute, parms) as Dictionary<string, string>;
            ShowErrors(errors);
        }

        private void ShowErrors(object result)
        {
            Search();
            Dictionary<string, string> errors = result as Dictionary<string, string>;
            if (errors != null && errors.Count > 0)
            {
                MessageBox.Show(string.Join(Environment.NewLine, errors.Select(e => e.Key + "：" + e.Value)), "处理失败的商品");
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (CurrentShop == null)
            {
                return;
            }
            OrderListPresenter.ReflushItemsByShopId(CurrentShop.Id, new string[] { "1", "0" });
            Search();
        }

        private void tsCatchVideo_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count > 0)
            {
                Excute("抓取源商品视频", OrderListPresenter.CatchVideo, list);
            }
        }

        private void tsCreateVideo_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count == 0)
            {
                return;
            }
            string bgm = "";
            using (OpenFileDialog dialog = new OpenFileDialog { Title = "选择背景音乐（取消则无音乐）", Filter = "音乐|*.mp3;*.wav;*.m4a|所有文件|*.*" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    bgm = dialog.FileName;
                }
            }
            Excute("主图生成视频", OrderListPresenter.CreateVideo, list, bgm);
        }

        private void tsUploadVideo_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count == 0)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog { Title = "选择视频", Filter = "视频|*.mp4|所有文件|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                foreach (Sp_pddItem item in list)
                {
                    item.Video = dialog.FileName;
                }
            }
            Excute("上传本地视频", OrderListPresenter.UploadVideo, list);
        }

        private void tsBindVideo_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count > 0)
            {
                Excute("绑定视频", OrderListPresenter.UpdateItem, list);
            }
        }

        private void tsFlushVideoStatus_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count > 0)
            {
                Excute("刷新视频状态", OrderListPresenter.FlushItemVideoStatus, list);
            }
        }

        private void tsOnSale_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count > 0)
            {
                Excute("上架", OrderListPresenter.OnSale, list);
            }
        }

        private void tsOffSale_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count > 0)
            {
                ShowErrors(OrderListPresenter.OffSale(list));
            }
        }

        private void tsOffSaleByCookie_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count > 0)
            {
                Excute("下架", OrderListPresenter.OffSale, list);
            }
        }

        private void tsDelGoods_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count == 0 || MessageBox.Show("确定删除选中的" + list.Count + "个商品吗？", "删除", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            Sys_shop shop = CurrentShop;
            ShowErrors(OrderListPresenter.DelGoods(list, DataConvert.ToString(shop.UserId), shop.Username, DataConvert.ToString(shop.UserId)));
        }

        private void tsMallCpsUnit_Click(object sender, EventArgs e)
        {
            if (CurrentShop == null)
            {
                return;
            }
            using (MallUnitCreateView view = new MallUnitCreateView(CurrentShop.Name))
            {
                if (view.ShowDialog() == DialogResult.OK)
                {
                    string message = DataConvert.ToString(OrderListPresenter.SetMallCpsUnit(CurrentShop.Id, view.Rate));
                    MessageBox.Show(string.IsNullOrEmpty(message) ? "开通成功" : message, "全店推广");
                }
            }
        }

        private void tsGoodsCpsUnit_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count == 0)
            {
                return;
            }
            using (MallUnitCreateView view = new MallUnitCreateView("选中的" + list.Count + "个商品"))
            {
                if (view.ShowDialog() == DialogResult.OK)
                {
                    ShowErrors(OrderListPresenter.SetGoodsCpsUnit(list, view.Rate));
                }
            }
        }

        /// <summary>
        /// 价格合规：按源商品链接取价格，拼单价不高于源商品的为合格，否则以源商品最低价为预提交价格，再提交修改
        /// </summary>
        private void tsPriceCompliance_Click(object sender, EventArgs e)
        {
            List<Sp_pddItem> list = SelectedItems();
            if (list.Count == 0)
            {
                return;
            }
            ExcuteUseProgessBar.Excute("获取源商品价格", GetCatchPrice, list);
            OrderListPresenter.UploadItem(list.Select(i => i.commitId).ToList());
            Search();
        }

        private object GetCatchPrice(params object[] parms)
        {
            foreach (Sp_pddItem item in (List<Sp_pddItem>)parms[0])
            {
                if (string.IsNullOrEmpty(item.CatchUrl))
                {
                    continue;
                }
                decimal minPrice, postPrice;
                OrderListPresenter.GetPrice(item.CatchUrl, out minPrice, out postPrice);
                item.CatchPrice = minPrice;
                item.CatchPost = DataConvert.ToString(postPrice);
                item.UploadPrice = minPrice <= 0 ? "" : (DataConvert.ToDecimal(item.maxTeamPrice) <= minPrice ? "价格合格" : DataConvert.ToString(minPrice));
                OrderListPresenter.UpdateItem(item);
            }
            return null;
        }
    }
}
