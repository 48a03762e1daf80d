#region

using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;

#endregion

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// 消息墙视图
    /// </summary>
    [ComVisibleAttribute(true)]
    public class MsgRemindView : XtraForm, IMsgRemindView, IViewBase
    {
        /// <summary>
        /// 最近一次显示消息的时间
        /// </summary>
        private DateTime _dtLastTime;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        private WebBrowser webBrowserControl1;

        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// 初始化消息提醒视图实例
        /// </summary>
        public MsgRemindView()
        {
            InitializeComponent();
            this.Icon = ToolServer.ToolBoxIcon;
            this.SetDesktopLocation(Screen.PrimaryScreen.WorkingArea.Size.Width - this.Width - 10,
                                    Screen.PrimaryScreen.WorkingArea.Size.Height - this.Height - 10);

            webBrowserControl1.ObjectForScripting = this;
        }

        /// <summary>
        /// 响应页面调用，查看详情
        /// </summary>
        /// <param name="id"></param>
        public void ViewDetail(string id)
        {
            this.Presenter.OnViewMsgDetail(id);
        }

        /// <summary>
        /// 获取或设置本视图的逻辑示器
        /// </summary>
        public IMsgRemindPresenter Presenter { get; set; }

        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="msgList"></param>
        public void ShowMsg(System.Collections.Generic.IList<Sys_msg> msgList)
        {
            if (msgList == null || msgList.Count <= 0)
                return;

            string html = "<html><head><style>" +
                "body{font-size:12px;padding:5px 10px;font-family:'微软雅黑'; background-color:#F1F1F1;}.msg-title{ border-top:2px solid #E6E7E9; } .msg-title p span{color:#B3B3B3;}a{color:#3688cf; cursor:hand; }a:link { text-decoration: none} a:hover { text-decoration: underline;} a:active { color: red;text-decoration: none }" +
                "</style></head><body>";
            string last = "</body></html>";
            string bodyContent = string.Empty;
            for (int index = 0; index < msgList.Count; index++)
            {
                string title = msgList[index].Title;
                if (!string.IsNullOrEmpty(title) && title.Length > 19)
                {
                    title = title.Substring(0, 19) + "...";
                }

                bodyContent += "<div class=\"msg-title\"><p><a onclick=\"window.external.ViewDetail('" + EncodeScriptArgument(msgList[index].Id) + "');\">&nbsp;" + WebUtility.HtmlEncode(title) +
                    "&nbsp;</a> </p></div>";
            }

            webBrowserControl1.DocumentText = html + bodyContent + last;

            this._dtLastTime = DateTime.Now;
            timer1.Enabled = true;
            this.TopMost = true;
            this.Show();
        }

        /// <summary>
        /// 将值编码为页面脚本中单引号字符串参数（位于 HTML 属性内）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EncodeScriptArgument(object value)
        {
            string text = Convert.ToString(value) ?? string.Empty;
            text = text.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
            return WebUtility.HtmlEncode(text);
        }

        #region 界面事件处理

        /// <summary>
        /// 窗体载入完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgRemindView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 窗口即将关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgRemindView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// 计时器触发，关闭提醒窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer1_Tick(object sender, EventArgs e)
        {

            if ((DateTime.Now - this._dtLastTime).TotalSeconds > 15)
            {
                this.timer1.Enabled = false;
                this.Hide();
            }
        }


        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgRemindView));
            this.webBrowserControl1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // webBrowserControl1
            // 
            this.webBrowserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserControl1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserControl1.Location = new System.Drawing.Point(0, 0);
            this.webBrowserControl1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserControl1.Name = "timer1";
            this.webBrowserControl1.ScriptErrorsSuppressed = true;
            this.webBrowserControl1.Size = new System.Drawing.Size(356, 242);
            this.webBrowserControl1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // MsgRemindView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 242);
            this.Controls.Add(this.webBrowserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgRemindView";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "消息提醒";
            this.Load += new System.EventHandler(this.MsgRemindView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MsgRemindView_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
