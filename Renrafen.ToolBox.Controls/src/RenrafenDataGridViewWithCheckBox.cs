using System.Drawing;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 带勾选列的表格：勾选与行选中同步，行头显示行号、左上角显示总行数
    /// </summary>
    public class RenrafenDataGridViewWithCheckBox : DataGridView
    {
        private readonly DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
        private bool dispalyTotalInfo;

        public RenrafenDataGridViewWithCheckBox()
        {
            checkColumn.Name = "colRenrafenCheck";
            checkColumn.HeaderText = "";
            checkColumn.Width = 30;
            checkColumn.Visible = false;
            Columns.Add(checkColumn);
        }

        /// <summary>加入勾选列（清空列之后重新加入，放在第一列）</summary>
        public void AddCheckBoxColumn()
        {
            if (!Columns.Contains(checkColumn))
            {
                Columns.Insert(0, checkColumn);
            }
        }

        /// <summary>行头按当前顺序重新编号</summary>
        public void SortRowHeaderIndex()
        {
            foreach (DataGridViewRow row in Rows)
            {
                row.HeaderCell.Value = (row.Index + 1).ToString();
            }
        }

        /// <summary>是否显示勾选列</summary>
        public bool CheckBoxColumnVisible
        {
            get { return checkColumn.Visible; }
            set { checkColumn.Visible = value; }
        }

        /// <summary>勾选与行选中是否同步</summary>
        public bool CheckedChangedWithRowSelected { get; set; }

        /// <summary>是否在行头显示行号、左上角显示总行数</summary>
        public bool DispalyTotalInfo
        {
            get { return dispalyTotalInfo; }
            set { dispalyTotalInfo = value; UpdateTotalInfo(); }
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (CheckedChangedWithRowSelected && e.RowIndex >= 0 && e.ColumnIndex == checkColumn.Index)
            {
                Rows[e.RowIndex].Selected = !Rows[e.RowIndex].Selected;
                return;
            }
            base.OnCellMouseDown(e);
        }

        protected override void OnSelectionChanged(System.EventArgs e)
        {
            if (CheckedChangedWithRowSelected)
            {
                foreach (DataGridViewRow row in Rows)
                {
                    row.Cells[checkColumn.Index].Value = row.Selected;
                }
            }
            base.OnSelectionChanged(e);
        }

        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            UpdateTotalInfo();
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            UpdateTotalInfo();
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (dispalyTotalInfo && RowHeadersVisible)
            {
                var bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), RowHeadersDefaultCellStyle.Font ?? Font,
                    bounds, RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
        }

        private void UpdateTotalInfo()
        {
            TopLeftHeaderCell.Value = dispalyTotalInfo ? (Rows.Count - (AllowUserToAddRows ? 1 : 0)).ToString() : null;
        }
    }
}
