using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.DbEntity;
using ShopSync.Views;

namespace SortSelection
{
    /// <summary>
    /// 选择店铺分类：一级分类及其子分类的勾选树，可刷新店铺分类；返回勾选的分类编号，取消返回 null
    /// </summary>
    internal class SortSelectDialog : XtraForm, SortView.ISortView
    {
        private TreeView _tree;
        private int _shopId;
        private IList<int> _selected;

        public App.ShopSorts.IShopSortPresenter Presenter { get; set; }

        public SortSelectDialog()
        {
            Text = "选择店铺分类";
            ClientSize = new System.Drawing.Size(400, 460);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            _tree = new TreeView();
            _tree.CheckBoxes = true;
            _tree.SetBounds(10, 10, 380, 400);
            Button refresh = new Button();
            refresh.Text = "刷新分类";
            refresh.SetBounds(10, 420, 80, 28);
            refresh.Click += delegate { Presenter.OnRefreshSort(_shopId); };
            LinkLabel notFound = new LinkLabel();
            notFound.Text = "找不到分类？";
            notFound.SetBounds(100, 426, 100, 20);
            notFound.LinkClicked += delegate { Presenter.OnOpenCannotFindSort(); };
            Button ok = new Button();
            ok.Text = "确 定";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(220, 420, 80, 28);
            Button cancel = new Button();
            cancel.Text = "取 消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(310, 420, 80, 28);
            Controls.AddRange(new Control[] { _tree, refresh, notFound, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public IList<int> InitialAndShowViewUseDialog(int shopId, IList<ShopSortView2> sorts, IList<int> selectedSortIds)
        {
            _shopId = shopId;
            _selected = selectedSortIds ?? new List<int>();
            DisplayRefreshedSort(sorts);
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            IList<int> ids = new List<int>();
            foreach (TreeNode node in _tree.Nodes)
            {
                AddChecked(node, ids);
            }
            return ids;
        }

        public void DisplayRefreshedSort(IList<ShopSortView2> sorts)
        {
            _tree.Nodes.Clear();
            if (sorts == null)
            {
                return;
            }
            foreach (ShopSortView2 view in sorts)
            {
                TreeNode node = AddNode(_tree.Nodes, view.CurrentSort);
                foreach (Sys_shopSort child in view.ShopSorts)
                {
                    AddNode(node.Nodes, child);
                }
            }
            _tree.ExpandAll();
        }

        private TreeNode AddNode(TreeNodeCollection nodes, Sys_shopSort sort)
        {
            TreeNode node = nodes.Add(sort.Sortname);
            node.Tag = sort.Id;
            node.Checked = _selected != null && _selected.Contains(sort.Id);
            return node;
        }

        private static void AddChecked(TreeNode node, IList<int> ids)
        {
            if (node.Checked)
            {
                ids.Add((int)node.Tag);
            }
            foreach (TreeNode child in node.Nodes)
            {
                AddChecked(child, ids);
            }
        }
    }
}
