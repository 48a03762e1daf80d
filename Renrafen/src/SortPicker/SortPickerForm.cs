using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.DbEntity;

namespace SortPicker
{
    /// <summary>
    /// 选择商品（系统）类目：类目树逐级展开，可按名称搜索，返回所选类目的编号，取消返回 0
    /// </summary>
    internal class SortPickerForm : XtraForm, ToolUseDialog.IToolUseDialogView
    {
        private TreeView _tree;
        private TextBox _search;
        private int _sysId;
        private int _shopId;
        private int _picked;

        public App.SortSelect.ISortSelectPresenter Presenter { get; set; }

        public SortPickerForm()
        {
            Text = "选择类目";
            ClientSize = new System.Drawing.Size(420, 460);
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            _search = new TextBox();
            _search.SetBounds(10, 10, 310, 22);
            Button find = new Button();
            find.Text = "搜 索";
            find.SetBounds(330, 9, 80, 24);
            find.Click += delegate { Search(); };
            _tree = new TreeView();
            _tree.SetBounds(10, 40, 400, 370);
            _tree.BeforeExpand += delegate(object sender, TreeViewCancelEventArgs e) { LoadChildren(e.Node); };
            _tree.NodeMouseDoubleClick += delegate { Confirm(); };
            Button ok = new Button();
            ok.Text = "确 定";
            ok.SetBounds(240, 420, 80, 28);
            ok.Click += delegate { Confirm(); };
            Button cancel = new Button();
            cancel.Text = "取 消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(330, 420, 80, 28);
            Controls.AddRange(new Control[] { _search, find, _tree, ok, cancel });
            CancelButton = cancel;
        }

        public int ShowUseDialog(int sysId)
        {
            return ShowUseDialogNew(sysId, 0);
        }

        public int ShowUseDialogNew(int sysId, int shopId)
        {
            _sysId = sysId;
            _shopId = shopId;
            _search.Text = string.Empty;
            _tree.Nodes.Clear();
            AddNodes(_tree.Nodes, GetSorts(0));
            _picked = 0;
            if (ShowDialog() != DialogResult.OK)
            {
                return 0;
            }
            return _picked;
        }

        private IList<Sys_sysSort> GetSorts(int parentId)
        {
            return _shopId > 0 ? Presenter.GetSortListNew(_sysId, parentId, _shopId) : Presenter.GetSortList(_sysId, parentId);
        }

        private void AddNodes(TreeNodeCollection nodes, IList<Sys_sysSort> sorts, bool withPath = false)
        {
            foreach (Sys_sysSort sort in sorts)
            {
                TreeNode node = nodes.Add(withPath && !string.IsNullOrEmpty(sort.Path) ? sort.Path : sort.Name);
                node.Tag = sort;
                if (!withPath)
                {
                    node.Nodes.Add(string.Empty);
                }
            }
        }

        private void LoadChildren(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
            {
                return;
            }
            node.Nodes.Clear();
            AddNodes(node.Nodes, GetSorts(((Sys_sysSort)node.Tag).Id));
        }

        private void Search()
        {
            _tree.Nodes.Clear();
            if (string.IsNullOrEmpty(_search.Text.Trim()))
            {
                AddNodes(_tree.Nodes, GetSorts(0));
                return;
            }
            IList<Sys_sysSort> found = Presenter.SearchSortList(_sysId, _search.Text.Trim());
            if (_shopId > 0)
            {
                // 为店铺选择时只留下店铺已授权的类目（与逐级展开相同）
                found = new List<Sys_sysSort>(found).FindAll(delegate(Sys_sysSort sort)
                {
                    return new List<Sys_sysSort>(GetSorts(sort.Parentid)).Exists(delegate(Sys_sysSort shopSort) { return shopSort.Id == sort.Id; });
                });
            }
            AddNodes(_tree.Nodes, found, true);
        }

        private void Confirm()
        {
            if (_tree.SelectedNode == null || _tree.SelectedNode.Tag == null)
            {
                XtraMessageBox.Show("请选择类目！");
                return;
            }
            // 窗口关闭后 Mono 的树不再有选中节点：确定时记下所选类目
            _picked = ((Sys_sysSort)_tree.SelectedNode.Tag).Id;
            DialogResult = DialogResult.OK;
        }
    }
}
