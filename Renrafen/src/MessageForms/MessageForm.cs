using App.MessageCenter;
using App.ToolPolling;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MessageInbox;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Views.Message;

namespace MessageForms
{
    /// <summary>
    /// 消息提醒窗体
    /// </summary>
    internal class MessageForm : XtraForm, IToolPollingView, IViewBase
    {
        #region 字段
        private IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage_gonggao;
        private DevExpress.XtraTab.XtraTabPage tabPage_jijiang;
        private IMessagePresenter _presenter;
        #endregion

        #region 方法

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage_gonggao = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage_jijiang = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Name = "tabpg";
            this.xtraTabControl1.SelectedTabPage = this.tabPage_gonggao;
            this.xtraTabControl1.Size = new System.Drawing.Size(719, 506);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_gonggao,
            this.tabPage_jijiang});
            // 
            // tabPage_gonggao
            // 
            this.tabPage_gonggao.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_gonggao.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage_gonggao.Name = "tabPage_gonggao";
            this.tabPage_gonggao.Size = new System.Drawing.Size(710, 474);
            this.tabPage_gonggao.Text = "公司最新指令";
            // 
            // tabPage_jijiang
            // 
            this.tabPage_jijiang.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_jijiang.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage_jijiang.Name = "tabPage_jijiang";
            this.tabPage_jijiang.Size = new System.Drawing.Size(710, 474);
            this.tabPage_jijiang.Text = "近期业务公告";
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 508);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MsgRemindView";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 1, 0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信息提示窗口";
            this.Load += new System.EventHandler(this.View_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.View_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public MessageForm()
        {
            InitializeComponent();
            //设置窗体图标
            this.Icon = ToolServer.ToolBoxIcon;
            #region 初始化tab页信息
            MessageInboxControl view1 = new MessageInboxControl();
            this.tabPage_gonggao.Controls.Add(view1);
            MessageInboxControl view2 = new MessageInboxControl();
            this.tabPage_jijiang.Controls.Add(view2);
            #endregion
        }

        public IMessagePresenter Presenter
        {
            get { return this._presenter; }
            set { this._presenter = value; }
        }

        public void ShowView(IList<MessageView> newMsgs, IList<MessageView> yetReadMsgs, string msgId)
        {
            //打开消息首先选择具有新消息的标签项
            XtraTabPage tabPagetemp = null;
            if (!string.IsNullOrEmpty(msgId))//消息id不为空
            {
                if (newMsgs != null && newMsgs.Count > 0)
                {
                    for (int i = 0; i < newMsgs.Count; i++)
                    {
                        if (newMsgs[i] != null && newMsgs[i].Msg != null && newMsgs[i].Msg.Id.ToString() == msgId)
                        {
                            tabPagetemp = this.tabPage_gonggao;
                            break;
                        }
                    }
                }
                if (tabPagetemp == null)
                {
                    if (yetReadMsgs != null && yetReadMsgs.Count > 0)
                    {
                        for (int i = 0; i < yetReadMsgs.Count; i++)
                        {
                            if (yetReadMsgs[i] != null && yetReadMsgs[i].Msg != null && yetReadMsgs[i].Msg.Id.ToString() == msgId)
                            {
                                tabPagetemp = this.tabPage_jijiang;
                                break;
                            }
                        }
                    }
                }
            }
            if (tabPagetemp != null)//满足条件之一
            {
                this.xtraTabControl1.SelectedTabPage = tabPagetemp;
            }
            else//都不满足情况下，比较得到最佳页签选中
            {
                if (newMsgs != null && newMsgs.Count > 0)
                {
                    this.xtraTabControl1.SelectedTabPage = this.tabPage_gonggao;
                }
                else if (yetReadMsgs != null && yetReadMsgs.Count > 0)
                {
                    this.xtraTabControl1.SelectedTabPage = this.tabPage_jijiang;
                }
                else
                {
                    this.xtraTabControl1.SelectedTabPage = this.tabPage_gonggao;
                }
            }

            //显示
            this.TopMost = true;
            this.Show();

            MessageInboxControl yetReadPage = GetMsgRemindViewForTab(this.tabPage_jijiang);
            yetReadPage.SetListener(this.Presenter);
            yetReadPage.LoadMessages(yetReadMsgs, false, msgId);
            yetReadPage.Dock = System.Windows.Forms.DockStyle.Fill;

            MessageInboxControl newPage = GetMsgRemindViewForTab(this.tabPage_gonggao);
            newPage.SetListener(this.Presenter);
            newPage.LoadMessages(newMsgs, true, msgId);
            newPage.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        private MessageInboxControl GetMsgRemindViewForTab(XtraTabPage tabPage)
        {
            if (tabPage == null)
            {
                return null;
            }
            if (tabPage.Controls.Count > 0 && tabPage.Controls[0] is MessageInboxControl)
            {
                return tabPage.Controls[0] as MessageInboxControl;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 事件
        private void View_Load(object sender, System.EventArgs e)
        {
            this.TopMost = false;
        }

        /// <summary>
        /// 关闭前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void View_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            e.Cancel = true;//禁止关闭
            this.Hide();//隐藏
            this.Presenter.OnViewHide();
        }
        #endregion
    }
}
