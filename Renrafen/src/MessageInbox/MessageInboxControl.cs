using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.MessageCenter;
using Renrafen.ToolBox.Business.Properties;
using Renrafen.ToolBox.DbEntity;
using DevExpress.XtraEditors;
using Views.Message;

namespace MessageInbox
{
    internal class MessageInboxControl : XtraUserControl
    {
        private IContainer components = null;

        private SplitContainer splitContainer1;

        private SplitContainer splitContainer2;

        private DataGridView dgvMsgs;

        private LabelControl lblTitle;

        private LinkLabel lnkClear;

        private WebBrowser webBrowser1;

        private DataGridViewTextBoxColumn colTitle;

        private DataGridViewTextBoxColumn colSender;

        private DataGridViewTextBoxColumn colSendTime;

        private DataGridViewImageColumn colDelete;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        private DataGridViewImageColumn dataGridViewImageColumn1;

        private bool isFiltered;

        private string filterName;

        private IMessagePresenter listener;

        private PanelControl panelControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            splitContainer1 = new SplitContainer();
            splitContainer2 = new SplitContainer();
            lnkClear = new LinkLabel();
            lblTitle = new LabelControl();
            panelControl1 = new PanelControl();
            dgvMsgs = new DataGridView();
            colTitle = new DataGridViewTextBoxColumn();
            colSender = new DataGridViewTextBoxColumn();
            colSendTime = new DataGridViewTextBoxColumn();
            colDelete = new DataGridViewImageColumn();
            webBrowser1 = new InboxBrowser();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewImageColumn1 = new DataGridViewImageColumn();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize) panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize) dgvMsgs).BeginInit();
            SuspendLayout();
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel2.Controls.Add(webBrowser1);
            splitContainer1.Panel2.Padding = new Padding(3);
            splitContainer1.Size = new Size(714, 483);
            splitContainer1.SplitterDistance = 360;
            splitContainer1.TabIndex = 0;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(lnkClear);
            splitContainer2.Panel1.Controls.Add(lblTitle);
            splitContainer2.Panel1.Paint += splitContainer2_Panel1_Paint;
            splitContainer2.Panel2.Controls.Add(panelControl1);
            splitContainer2.Panel2.Padding = new Padding(3);
            splitContainer2.Size = new Size(360, 483);
            splitContainer2.SplitterDistance = 33;
            splitContainer2.TabIndex = 0;
            lnkClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lnkClear.AutoSize = true;
            lnkClear.LinkBehavior = LinkBehavior.HoverUnderline;
            lnkClear.Location = new Point(300, 10);
            lnkClear.Name = "lnkClear";
            lnkClear.Size = new Size(55, 14);
            lnkClear.TabIndex = 1;
            lnkClear.TabStop = true;
            lnkClear.Text = "清空消息";
            lnkClear.LinkClicked += lnkClear_LinkClicked;
            lblTitle.Location = new Point(8, 10);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(67, 14);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "我的消息列表";
            panelControl1.Controls.Add(dgvMsgs);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(3, 3);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(354, 440);
            panelControl1.TabIndex = 1;
            dgvMsgs.AllowUserToAddRows = false;
            dgvMsgs.AllowUserToDeleteRows = false;
            dgvMsgs.AllowUserToResizeColumns = false;
            dgvMsgs.AllowUserToResizeRows = false;
            dgvMsgs.BackgroundColor = Color.White;
            dgvMsgs.BorderStyle = BorderStyle.None;
            dgvMsgs.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvMsgs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMsgs.ColumnHeadersVisible = false;
            DataGridViewColumnCollection columns = dgvMsgs.Columns;
            DataGridViewColumn[] columnArray = new DataGridViewColumn[4]
            {
                colTitle,
                colSender,
                colSendTime,
                colDelete
            };
            columns.AddRange(columnArray);
            dgvMsgs.Dock = DockStyle.Fill;
            dgvMsgs.Location = new Point(2, 2);
            dgvMsgs.MultiSelect = false;
            dgvMsgs.Name = "dgvMsgs";
            dgvMsgs.RowHeadersVisible = false;
            dgvMsgs.RowTemplate.Height = 23;
            dgvMsgs.ScrollBars = ScrollBars.Vertical;
            dgvMsgs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvMsgs.Size = new Size(350, 436);
            dgvMsgs.TabIndex = 0;
            dgvMsgs.SelectionChanged += dgvMsgs_SelectionChanged;
            dgvMsgs.CellContentClick += dgvMsgs_CellContentClick;
            colTitle.HeaderText = "标题";
            colTitle.Name = "标题";
            colTitle.ReadOnly = true;
            colTitle.Width = 180;
            colSender.HeaderText = "发送人";
            colSender.Name = "发送人";
            colSender.ReadOnly = true;
            colSender.Width = 80;
            colSendTime.HeaderText = "发送时间";
            colSendTime.Name = "发送时间";
            colSendTime.ReadOnly = true;
            colSendTime.Width = 80;
            colDelete.HeaderText = "";
            colDelete.Name = "删除";
            colDelete.ReadOnly = true;
            colDelete.Width = 40;
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Location = new Point(3, 3);
            webBrowser1.MinimumSize = new Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Size = new Size(344, 477);
            webBrowser1.TabIndex = 0;
            dataGridViewTextBoxColumn1.HeaderText = "标题";
            dataGridViewTextBoxColumn1.Name = "标题";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 180;
            dataGridViewTextBoxColumn2.HeaderText = "发送人";
            dataGridViewTextBoxColumn2.Name = "发送人";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 80;
            dataGridViewTextBoxColumn3.HeaderText = "发送时间";
            dataGridViewTextBoxColumn3.Name = "发送时间";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 80;
            dataGridViewImageColumn1.HeaderText = "";
            dataGridViewImageColumn1.Name = "删除";
            dataGridViewImageColumn1.ReadOnly = true;
            dataGridViewImageColumn1.Width = 40;
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(splitContainer1);
            Name = "UcMsgMgr";
            Size = new Size(714, 483);
            VisibleChanged += UcMsgMgr_VisibleChanged;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel1.PerformLayout();
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.ResumeLayout(false);
            ((ISupportInitialize) panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize) dgvMsgs).EndInit();
            ResumeLayout(false);
        }

        public MessageInboxControl()
        {
            components = null;
            isFiltered = false;
            filterName = "全部";
            InitializeComponent();
        }

        public IMessagePresenter GetListener()
        {
            return listener;
        }

        public void SetListener(IMessagePresenter value)
        {
            listener = value;
        }

        public void LoadMessages(IList<MessageView> messages, bool filtered, string selectedId)
        {
            isFiltered = filtered;
            if (!filtered)
            {
                filterName = "全部";
            }
            dgvMsgs.Rows.Clear();
            if (messages == null || messages.Count <= 0)
            {
                lblTitle.Text = filterName + "消息数 0";
                webBrowser1.DocumentText = "";
                return;
            }
            int num = 0;
            foreach (MessageView item in messages)
            {
                if (item.Msg != null && item.Msg.Isread <= 0)
                {
                    num++;
                }
            }
            DataGridViewRow dataGridViewRow = null;
            lblTitle.Text = filterName + "消息数 " + num + " 新消息  ";
            dgvMsgs.Columns["标题"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            for (int i = 0; i < messages.Count; i++)
            {
                if (messages[i].Msg == null)
                {
                    continue;
                }
                Sys_msg msg = messages[i].Msg;
                int index = dgvMsgs.Rows.Add();
                DataGridViewRow dataGridViewRow2 = dgvMsgs.Rows[index];
                dataGridViewRow2.Cells["标题"].Value = msg.Title;
                dataGridViewRow2.Cells["发送人"].Value = msg.Sendername;
                dataGridViewRow2.Cells["发送时间"].Value = msg.Crtdate.ToString("yyyy-MM-dd HH:mm:ss");
                dataGridViewRow2.Cells["删除"].Value = Resources.GetDeleteImage();
                dataGridViewRow2.Tag = messages[i];
                if (msg.Isread <= 0)
                {
                    dataGridViewRow2.DefaultCellStyle.Font = new Font(dgvMsgs.DefaultCellStyle.Font, FontStyle.Bold);
                }
                if (!string.IsNullOrEmpty(selectedId) && messages[i] != null && messages[i].Msg != null && messages[i].Msg.Id.ToString() == selectedId)
                {
                    dataGridViewRow = dataGridViewRow2;
                }
            }
            dgvMsgs.Columns["标题"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            if (dgvMsgs.Rows.Count <= 0)
            {
                return;
            }
            if (dataGridViewRow == null)
            {
                dgvMsgs.Rows[0].Selected = false;
                dgvMsgs.Rows[0].Selected = true;
                return;
            }
            dataGridViewRow.Selected = false;
            dataGridViewRow.Selected = true;
        }

        private void lnkClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            IList<DataGridViewRow> list = new List<DataGridViewRow>();
            int i = 0;
            for (; i < dgvMsgs.Rows.Count; i++)
            {
                list.Add(dgvMsgs.Rows[i]);
            }
            if (list.Count <= 0)
            {
                return;
            }
            string msg = "确认要清除此列表下 " + filterName + "所有消息吗？";
            if (XtraMessageBox.Show(msg, "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                return;
            }
            DeleteRows(list);
            for (i = 0; i < list.Count; i++)
            {
                dgvMsgs.Rows.Remove(list[i]);
            }
            lblTitle.Text = filterName + "消息数 0";
            webBrowser1.DocumentText = "";
        }

        private void dgvMsgs_SelectionChanged(object sender, EventArgs e)
        {
            MessageView selected = GetSelectedMessage();
            if (selected == null)
            {
                return;
            }
            webBrowser1.DocumentText = selected.GetLabel();
            if (selected.Msg != null && selected.Msg.Isread <= 0 && GetListener() != null)
            {
                GetListener().OnReadMsg(selected.Msg);
                selected.Msg.Isread = 1;
                int num = 0;
                MessageView view = null;
                for (int i = 0; i < dgvMsgs.Rows.Count; i++)
                {
                    view = dgvMsgs.Rows[i].Tag as MessageView;
                    if (view != null && view.Msg != null && view.Msg.Isread <= 0)
                    {
                        num++;
                    }
                    if (selected == view)
                    {
                        dgvMsgs.Rows[i].DefaultCellStyle.Font = dgvMsgs.DefaultCellStyle.Font;
                    }
                }
                lblTitle.Text = filterName + "消息数 " + num + " 新消息  ";
            }
        }

        private MessageView GetSelectedMessage()
        {
            if (dgvMsgs.SelectedRows.Count <= 0)
            {
                return null;
            }
            return dgvMsgs.SelectedRows[0].Tag as MessageView;
        }

        private void DeleteRows(IList<DataGridViewRow> rows)
        {
            if (rows == null || rows.Count <= 0)
            {
                return;
            }
            IList<Sys_msg> list = new List<Sys_msg>();
            for (int i = 0; i < rows.Count; i++)
            {
                DataGridViewRow dataGridViewRow = rows[i];
                if (dataGridViewRow.Tag != null && dataGridViewRow.Tag is MessageView)
                {
                    Sys_msg msg = (dataGridViewRow.Tag as MessageView).Msg;
                    if (msg != null)
                    {
                        list.Add(msg);
                    }
                }
            }
            if (list.Count <= 0)
            {
                return;
            }
            GetListener().OnDelMsg(list);
        }

        private void dgvMsgs_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            string name = dgvMsgs.Columns[e.ColumnIndex].Name;
            if (name == "删除")
            {
                IList<DataGridViewRow> list = new List<DataGridViewRow>();
                list.Add(dgvMsgs.Rows[e.RowIndex]);
                DeleteRows(list);
                dgvMsgs.Rows.Remove(list[0]);
                if (dgvMsgs.Rows.Count <= 0)
                {
                    lblTitle.Text = filterName + "消息数 0";
                    webBrowser1.DocumentText = "";
                }
            }
        }

        private void splitContainer2_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void UcMsgMgr_VisibleChanged(object sender, EventArgs e)
        {
        }
    }
}
