using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab.ViewInfo;
using user.Analysis.SDK;
using user.Analysis.SDK.Response;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.ViewEntity;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.View
{
    /// <summary>
    /// This is the main window. It hosts each tool as a tab page, keeps a tray icon for showing,
    /// hiding and exiting, and passes menu and button actions on to the presenter.
    /// </summary>
    internal class MainView : DevExpress.XtraEditors.XtraForm, IMainView
    {
        IMainPresenter _presenter;

        /// <summary>
        /// 当正在退出应用程序时，该值设为true
        /// </summary>
        bool _beforeAppExit = false;

        /// <summary>
        /// 系统托盘菜单显示位置
        /// </summary>
        Point _ptMouseDown = new Point();
        /// <summary>
        /// 保存鼠标右键点击的tab标题页
        /// </summary>
        DevExpress.XtraTab.XtraTabPage _tabPageHeaderClicked = null;

        /// <summary>
        /// 鼠标右键在标题页上点击时，是否显示标题页选项菜单
        /// </summary>
        bool _showContextMenuAfterHeaderClicked = false;

        public MainView()
        {
            InitializeComponent();
            InitActiveImg();
            timer1.Interval = 1500;
            timer1.Enabled = false;
            base.Icon = ToolServer.ToolBoxIcon;
            notifyIcon.Icon = ToolServer.ToolBoxIcon;
            this.xtraTabCtl.ControlRemoved += xtraTabCtl_ControlRemoved;
        }

        /// <summary>
        /// The two banner images come from config entries. When an entry is empty, a built-in
        /// address is used instead.
        /// </summary>
        private void InitActiveImg() {
            string p1Url = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "zhuliActiveImg1", "");
            if (!string.IsNullOrEmpty(p1Url)) {
                picActive.ImageLocation = p1Url;
            } else {
                picActive.ImageLocation = "http://img.vendor.example/ActiveWeb/ordergif.gif";
            }

            string p2Url = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "zhuliActiveImg2", "");
            if (!string.IsNullOrEmpty(p2Url))
            {
                pictureBox1.ImageLocation = p2Url;
            } else {
                pictureBox1.ImageLocation = "http://img.vendor.example/ActiveWeb/pddzhuliActiveImg.png";
            }
        }

        /// <summary>
        /// 当所有标题页都被关闭的时候触发
        /// </summary>
        void xtraTabCtl_ControlRemoved(object sender, ControlEventArgs e)
        {
            // When the last page is removed, the presenter is told that all tool pages are closed.
            if (xtraTabCtl.TabPages.Count <= 0) {
                this.Presenter.OnAllToolPageClosed();
            }
        }

        /// <summary>
        /// 从指定的标题页的控件集合总找包含指定工具编码的控件工具对象
        /// </summary>
        /// <param name="item"></param>
        /// <returns>指定的标题页对应着对应的工具对象。如果当前标题页对应的工具不存在，则返回null</returns>
        private ToolViewBase GetToolViewBaseFromTabItem(DevExpress.XtraTab.XtraTabPage item)
        {
            // This returns the first ToolViewBase among the page's child controls, or null for a
            // null page or a page without one.
            ToolViewBase tool = null;
            if (item != null)
            {
                for (int i = 0; i < item.Controls.Count; i++)
                {
                    if (item.Controls[i] is ToolViewBase)
                    {
                        tool = item.Controls[i] as ToolViewBase;
                        break;
                    }
                }
            }
            return tool;
        }

        /// <summary>
        /// 从当前显示的所有工具里面找到对应toolCode编码工具的标题页。
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="args">扩展参数，不包括界面标题</param>
        /// <returns></returns>
        private DevExpress.XtraTab.XtraTabPage GetTabItem(string toolCode, string[] args)
        {
            if (string.IsNullOrEmpty(toolCode)) {
                return null;
            }
            string key = "";
            DevExpress.XtraTab.XtraTabPage matchStrictPage = null;//最匹配的页
            DevExpress.XtraTab.XtraTabPage matchPage = null;//匹配的页
            for (int i = 0; i < xtraTabCtl.TabPages.Count; i++)
            {
                TabPageViewEntity vmData = xtraTabCtl.TabPages[i].Tag as TabPageViewEntity;
                if (vmData == null) {
                    continue;
                }
                key = vmData.ToolCode;
                // The code is compared without regard to case here, but IsRightToolView compares
                // Code exactly. A strict match therefore also needs the same case.
                if (string.Compare(key, toolCode, true) == 0)
                {
                    ToolViewBase tool = GetToolViewBaseFromTabItem(xtraTabCtl.TabPages[i]);
                    if (!tool.AllowSameCode)
                    {
                        matchPage = xtraTabCtl.TabPages[i];
                    }
                    if (IsRightToolView(tool, toolCode, args))
                    {
                        matchStrictPage = xtraTabCtl.TabPages[i];
                        break;
                    }
                }
            }
            if (matchStrictPage != null)
            {
                return matchStrictPage;
            }
            else
            {
                return matchPage;
            }
        }

        /// <summary>
        /// A null args array and an empty one count as the same. Otherwise the args must have the
        /// same length and match position by position, ignoring case. For example, {"A","b"}
        /// matches {"a","B"}, but {"a"} does not match {"a","b"}.
        /// </summary>
        private bool IsRightToolView(ToolViewBase toolView, string toolCode, string[] args)
        {
            if (toolView == null || toolView.Code != toolCode) {
                return false;
            }
            if ((toolView.Args == null || toolView.Args.Length <= 0) && (args == null || args.Length <= 0))
            {
                return true;
            }
            if (
                    (toolView.Args == null && args != null && args.Length > 0)
                    || (toolView.Args != null && toolView.Args.Length > 0 && args == null)
                    || toolView.Args.Length != args.Length
                )
            {
                return false;
            }
            for (int i = 0; i < args.Length; i++)
            {
                if (string.Compare(toolView.Args[i], args[i], true) != 0) {
                    return false;
                }
            }
            return true;
        }

        #region IBaseView 成员

        public Renrafen.ToolBox.IPresenter.IMainPresenter Presenter
        {
            get
            {
                return this._presenter;
            }
            set
            {
                this._presenter = value;
            }
        }
        #endregion

        #region IView 成员

        /// <summary>
        /// Application.Run blocks here and runs the message loop until Exit or an error path calls
        /// Application.ExitThread. The exit flag is reset before the loop starts so that the first
        /// close goes to the presenter.
        /// </summary>
        public void ShowUseDialog()
        {
            this.btnIntoTest.Visible = false;
            _beforeAppExit = false;
            base.WindowState = FormWindowState.Maximized;
            timer1.Enabled = true;
            Application.Run(this);
        }
        #endregion

        #region IMainView 成员
        /// <summary>
        /// 显示指定的工具
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="args">扩展参数，不包括界面标题</param>
        public void DisplayPage(string toolCode, params string[] args)
        {
            if (string.IsNullOrEmpty(toolCode) ) {
                return;
            }
            // The code is trimmed before the lookup. The page is selected only when it is not
            // already the selected one.
            toolCode = toolCode.Trim();
            DevExpress.XtraTab.XtraTabPage tabPage = GetTabItem(toolCode, args);
            if (tabPage != null && this.xtraTabCtl.SelectedTabPage != tabPage)
            {
                this.xtraTabCtl.SelectedTabPage = tabPage;
            }
        }

        public ToolViewBase GetCurrentTool()
        {
            DevExpress.XtraTab.XtraTabPage tabPage = this.xtraTabCtl.SelectedTabPage;
            if (tabPage == null)
            {
                return null;
            }
            ToolViewBase view = GetToolViewBaseFromTabItem(tabPage);
            if (view != null) {
                return view;
            } else {
                return null;
            }
        }

        /// <summary>
        /// 改变支持放在 xtraTabCtl 下方的控件工具大小
        /// </summary>
        private void ChangePanelSmallToolSize()
        {
            // At a display scale other than 1, the panel is pinned at Left 450, its height is
            // scaled from panel2.Top, and its background is stretched. For example, a factor of
            // 1.25 with panel2.Top at 64 gives a height of 80. At scale 1 only the width follows
            // the form, for example 1280 - 450 = 830.
            SizeF factor = this.AutoScaleFactor;
            if (factor != new SizeF(1, 1))
            {
                this.panelSmallTool.BackgroundImageLayout = ImageLayout.Stretch;
                this.panelSmallTool.Left = 450;
                this.panelSmallTool.Width = this.Width - this.panelSmallTool.Left;
                this.panelSmallTool.Height = (int)(panel2.Top * factor.Height);
            }
            else
            {
                this.panelSmallTool.Width = this.Width - 450;
            }
        }

        public void Initial(string ver, string mainVer, string backFile,string exparydate,int exparyday)
        {
            // The background image is replaced only when the file exists. Otherwise the designer
            // image stays.
            if (!string.IsNullOrEmpty(backFile) && File.Exists(backFile))
            {
                Image imgBack = Image.FromFile(backFile);
                if (imgBack != null)
                {
                    this.panelSmallTool.BackgroundImage = imgBack;
                }
            }
            this.ChangePanelSmallToolSize();
            this.Text = "拼多多上货助理" + mainVer;
            this.barStaticItem1.Caption = "版本号" + ver;
        }

        /// <summary>
        /// 往视图的标题工具页添加一个控制图像文本的控件工具
        /// </summary>
        /// <param name="toolView"></param>
        /// <param name="disposeWhenRemove">当disposeWhenRemove为true时，
        /// 表示删除的时候要将界面和控件工具对象一起释放；当为false时，
        /// 表示在删除界面的时候，仅仅释放界面对象，控件工具对象等待人工处理
        /// </param>
        public void AddToolView(ToolViewBase toolView, bool disposeWhenRemove)
        {
            // Code is required because GetTabItem finds pages by the ToolCode stored in the page
            // Tag. The Tag also carries NeedDispose, which CloseToolView reads when the page is
            // removed.
            if (toolView == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(toolView.Code))
            {
                throw new Exception("toolView参数的Code属性未赋值");
            }
            TabPageViewEntity vmData=new TabPageViewEntity();
            vmData.ToolCode=toolView.Code;
            vmData.NeedDispose=disposeWhenRemove;

            DevExpress.XtraTab.XtraTabPage tabPage = new DevExpress.XtraTab.XtraTabPage();
            tabPage.Text = toolView.Caption;
            tabPage.Tag = vmData;
            // The tab icon is the tool image scaled down to a height of 16, keeping its aspect
            // ratio.
            tabPage.Image = SmallPic(toolView.Img, 16);
            tabPage.Controls.Add(toolView);
            toolView.Dock = DockStyle.Fill;
            toolView.Show();
            xtraTabCtl.TabPages.Add(tabPage);
        }

        /// <summary>
        /// This scales the image to newHeight and keeps its aspect ratio. For example, a 96x48
        /// image at height 16 becomes 32x16. The original is returned when the image is null or a
        /// size comes out as zero or less. Null is returned when the conversion throws.
        /// </summary>
        private Image SmallPic(Image oldPic, int newHeight)
        {
            if (oldPic == null || newHeight <= 0)
            {
                return oldPic;
            }

            try
            {
                int newWidth = Renrafen.CommonUtil.DataConvert.ToInt(newHeight * 1.0 / oldPic.Height * oldPic.Width);
                if (newWidth <= 0)
                {
                    return oldPic;
                }
                Image img = null;
                // GetThumbnailImage requires an abort callback. ThumbnailCallback always returns
                // false, so the resize is never aborted.
                System.Drawing.Image.GetThumbnailImageAbort getThumbnailImageAbortCallback = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);
                img = oldPic.GetThumbnailImage(newWidth, newHeight, getThumbnailImageAbortCallback, System.IntPtr.Zero);
                return img;
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog("转换图片时出现异常，", ex);
            }
            return null;
        }

        private bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// 从显示的所有工具里面返回指定的工具
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="args">扩展参数数组，不包括界面标题</param>
        /// <returns></returns>
        public ToolViewBase GetToolView(string toolCode, params string[] args)
        {
            if (string.IsNullOrEmpty(toolCode)) {
                return null;
            }
            toolCode = toolCode.Trim();
            var toolPage = GetTabItem(toolCode, args);
            if (toolPage != null)
            {
                ToolViewBase tool = GetToolViewBaseFromTabItem(toolPage);
                if (tool != null)
                {
                    return tool;
                }
            }
            return null;
        }

        /// <summary>
        /// 在当前显示的所有工具里找到对应的toolCode编码的工具，然后关闭它
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="args">扩展参数数组，不包括界面标题</param>
        public void CloseToolView(string toolCode, params string[] args)
        {
            // A null or empty toolCode makes GetTabItem return null, and CloseToolView then does
            // nothing.
            var toolPage = GetTabItem(toolCode, args);
            CloseToolView(toolPage);
        }

        #endregion


        public void MsgPollingInitial(IDictionary<string, string> dicMsg)
        {
            this.renrafenActiveMsgView1.InitView(10000, dicMsg);
        }

        private void btnIntoTest_Click(object sender, EventArgs e)
        {
            TestForm frm = new TestForm();
            frm.ShowDialog();
        }

        private void MainView_Load(object sender, EventArgs e)
        {
            WindowsApi.SendMessage(this.lnkToRenrafen.Handle, 7, IntPtr.Zero, null);
        }

        private void tsMenuExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Exiting from the tray menu passes false, and the application exits whatever the
                // presenter returns. If the presenter throws, the thread is still ended so that
                // the application does not stay open.
                this.Presenter.OnEixt(false);
                Exit();
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.ErrorHandler("关闭系统时出现异常",ex);
                Application.ExitThread();
            }
        }

        private void tsMenuOpen_Click(object sender, EventArgs e)
        {
            ShowOrHide(true);
        }

        /// <summary>
        /// Closing asks the presenter what to do: a negative code cancels, zero quits the
        /// application, and a positive code cancels and hides the window to the tray. Once Exit has
        /// set _beforeAppExit, any later FormClosing returns at once, so the presenter is asked
        /// only once.
        /// </summary>
        private void MainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_beforeAppExit) {
                return;
            }
            try
            {
                int code = this.Presenter.OnEixt(true);
                if (code < 0)
                {
                    e.Cancel = true;
                }
                else if (code == 0)
                {
                    Exit();
                }
                else
                {
                    e.Cancel = true;
                    //窗口最小化到托盘中
                    ShowOrHide(false);
                }
            }
            catch (Exception ex)
            {
                // If the presenter throws while the form is closing, the application quits instead
                // of staying in an uncertain state.
                Renrafen.CommonUtil.Log.ErrorHandler("关闭系统时出现异常", ex);
                Application.ExitThread();
            }
        }

        /// <summary>
        /// 退出整个Application
        /// </summary>
        private void Exit()
        {
            // This is set before the tools are closed so that any FormClosing raised while the
            // application shuts down skips the presenter and cannot cancel the exit.
            _beforeAppExit = true;
            ToolViewBase toolBase = null;
            bool b1 = false;
            DevExpress.XtraTab.XtraTabPage item = null;
            for (int i = 0; i < xtraTabCtl.TabPages.Count; i++)
            {
                item = xtraTabCtl.TabPages[i];
                toolBase = GetToolViewBaseFromTabItem(item);
                if (toolBase != null)
                {
                    try
                    {
                        // Passing true forces each tool to close, and the cancel flag it returns
                        // is ignored. Each tool has its own try block, so one failing tool is
                        // logged and the rest still get closed.
                        toolBase.CloseTool(true, out b1);
                    }
                    catch (Exception ex)
                    {
                        Renrafen.CommonUtil.Log.WriteLog("关闭工具" + toolBase.Caption + "时出现异常", ex);
                    }
                }
            }
            Application.ExitThread();
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowOrHide(true);
        }

        /// <summary>
        /// 显示或最小化窗口
        /// </summary>
        /// <param name="visible"></param>
        private void ShowOrHide(bool visible)
        {
            //show
            if (visible)
            {
                base.ShowInTaskbar = true;
                WindowsApi.ShowWinow(base.Handle, WindowsApi.ShowWindowFlags.Restore);
            }
            else
            {
                base.WindowState = FormWindowState.Minimized;
                base.ShowInTaskbar = false;
            }
        }

        private void notifyIcon_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _ptMouseDown = MousePosition;
            }
        }

        /// <summary>
        /// The menu opens at the point saved on MouseDown. It opens leftward when it would pass the
        /// right edge of the primary working area. For example, with a width of 1920 and a menu 137
        /// wide, a click at X 1850 gives 1987, which is more than 1920, so the menu opens
        /// AboveLeft.
        /// </summary>
        private void notifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_ptMouseDown.X + notifyMenuStrip.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    notifyMenuStrip.Show(_ptMouseDown, ToolStripDropDownDirection.AboveLeft);
                }
                else
                {
                    notifyMenuStrip.Show(_ptMouseDown, ToolStripDropDownDirection.AboveRight);
                }
            }
        }

        /// <summary>
        /// 点击查看消息通知
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            this.Presenter.OnViewMsg();
        }

        private void lblNoReadMsgCount_Click(object sender, EventArgs e)
        {
            this.Presenter.OnViewMsg();
        }

        /// <summary>
        /// 点击查看消息通知
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            this.Presenter.OnViewMsg();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Presenter.OnViewMsg();
        }

        #region 系统基准菜单

        private void tsMenuHelp_Click(object sender, EventArgs e)
        {
            this.Presenter.OnHelp();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            this.Presenter.OnAbout();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.Presenter.OnHelp();
        }

        private void btnAsk_Click(object sender, EventArgs e)
        {
            this.Presenter.OnAsk();
        }

        private void btnSkin_Click(object sender, EventArgs e)
        {
            this.Presenter.OnChangeSkin();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            this.Presenter.OnSet();
        }
        #endregion

        /// <summary>
        /// 打开连接店铺的配置页面
        /// </summary>
        private void barItemStartPage_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnOpenShopSet();
        }

        /// <summary>
        /// 打开连接店铺的配置页面
        /// </summary>
        private void barItemShopSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnOpenShopSet();
        }

        /// <summary>
        /// 关闭当前选中的工具页
        /// </summary>
        private void xtraTabCtl_CloseButtonClick(object sender, EventArgs e)
        {
            DevExpress.XtraTab.XtraTabPage item = this.xtraTabCtl.SelectedTabPage;
            if (item == null) {
                return;
            }
            CloseToolView(item);
        }

        private void panelSmallTool_Paint(object sender, PaintEventArgs e)
        {

        }

        private void MainView_SizeChanged(object sender, EventArgs e)
        {
            this.ChangePanelSmallToolSize();
        }


        /// <summary>
        /// This reports one use of the tool. CloseToolView calls it only after a close that was not
        /// cancelled.
        /// </summary>
        private void UploadFunUse(string toolCode,string toolName) {
            FunUseResponse response = null;
            user.Analysis.SDK.ApiClient.UploadFunUse(GatherBaseInfo.AdminName, GatherBaseInfo.AdminPwd, GatherBaseInfo.LoginId, toolCode, toolName, 1, "1", DateTime.Now, true, out response);
        }

        /// <summary>
        /// 在指定的Tab标题页关闭对应的工具页
        /// </summary>
        /// <param name="item"></param>
        private void CloseToolView(DevExpress.XtraTab.XtraTabPage item)
        {
            if (item == null)
            {
                return;
            }
            // The tool may veto with cancelClose. The page stays in place, and no usage is
            // reported, unless the close goes through. A page with no tool control is always
            // removed.
            bool cancelClose = false;
            var toolView = GetToolViewBaseFromTabItem(item);
            if (toolView != null)
            {
                toolView.CloseTool(false, out cancelClose);
                if (!cancelClose) {
                    UploadFunUse(toolView.Code, toolView.Name);
                }

            }
            if (!cancelClose)
            {
                // The page is removed first and only then disposed. It is disposed only when
                // AddToolView was called with disposeWhenRemove true. Otherwise the page and its
                // tool are only detached, and the caller still owns the tool.
                this.xtraTabCtl.TabPages.Remove(item);
                TabPageViewEntity vmData = item.Tag as TabPageViewEntity;
                // The Disposing and IsDisposed checks stop a page that is already being torn down
                // from being disposed twice. The tool and the page are detached from their parents
                // before Dispose.
                if (vmData != null && vmData.NeedDispose && !item.Disposing && !item.IsDisposed)
                {
                    if (toolView != null)
                    {
                        toolView.Parent = null;
                        toolView.Dispose();
                    }
                    item.Parent = null;
                    item.Dispose();
                }
            }
        }

        /// <summary>
        /// 当鼠标右键在标题页上点击时，显示标题页选项菜单
        /// </summary>
        private void xtraTabCtl_MouseDown(object sender, MouseEventArgs e)
        {
            // This records which header was right-clicked so that tsMenuCloseTab_Click closes that
            // page and not just the selected one.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                XtraTabHitInfo info = this.xtraTabCtl.CalcHitInfo(e.Location);
                if (info.IsValid && info.HitTest == XtraTabHitTest.PageHeader)
                {
                    _tabPageHeaderClicked = info.Page;
                    _showContextMenuAfterHeaderClicked = true;
                    return;
                }
            }
            _tabPageHeaderClicked = null;
        }

        /// <summary>
        /// 鼠标双击标题页，关闭当前页，切换到下一页
        /// </summary>
        /// <param name="e"></param>
        private void xtraTabCtl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                XtraTabHitInfo info = this.xtraTabCtl.CalcHitInfo(e.Location);
                if (info.IsValid && info.HitTest == XtraTabHitTest.PageHeader)
                {
                    CloseToolView(info.Page);
                }
            }
        }

        private void tsMenuCloseTab_Click(object sender, EventArgs e)
        {
            if (_tabPageHeaderClicked != null)
            {
                CloseToolView(_tabPageHeaderClicked);
            }
        }

        /// <summary>
        /// The tab menu opens only straight after a right click on a page header, because
        /// xtraTabCtl_MouseDown sets the flag. The flag is cleared here, so each header click opens
        /// the menu once. Right clicks anywhere else clear the page and cancel the menu.
        /// </summary>
        private void contextMenuStripForTab_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_tabPageHeaderClicked == null || !_showContextMenuAfterHeaderClicked)
            {
                e.Cancel = true;
                return;
            }
            _showContextMenuAfterHeaderClicked = false;
        }

        private void lnkToRenrafen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Presenter.OnLinkToRenrafen();
        }

        private void btnViewSysLog_Click(object sender, EventArgs e)
        {
            // A missing log file is created empty so that the shell has a file to open. The new
            // file is disposed at once so that its handle is released before the viewer opens it.
            string logFilePath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "sysLog.txt";
            if (!File.Exists(logFilePath))
            {
                File.Create(logFilePath).Dispose();
            }

            Process proc = new Process();
            proc.StartInfo.FileName = logFilePath;
            proc.Start();
        }

        //修改密码
        private void btnPwd_Click(object sender, EventArgs e)
        {
            this.Presenter.OnChangePwd();
        }

        /// <summary>
        /// The timer is enabled in ShowUseDialog and switches itself off on its first tick, so it
        /// fires once, 1.5 seconds after the window is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// 显示活动
        /// </summary>
        private void ShowActiveTipsView(string activeUrl, string orderUrl)
        {
            if (string.IsNullOrEmpty(activeUrl) || string.IsNullOrEmpty(orderUrl))
            {
                return;
            }
            ActiveTipsView view = new ActiveTipsView();
            view.ActiveUrl = activeUrl;
            view.OrderUrl = orderUrl;
            view.ShowDialog();
        }

        private void barItemSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnSet();
        }

        private void barItemChangeSkin_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnChangeSkin();
        }

        private void barItemPWD_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnChangePwd();
        }

        private void barItemFeedBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnAsk();
        }

        private void barItemHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnHelp();
        }

        private void barItemAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Presenter.OnAbout();
        }

        private void btnMsg_Click(object sender, EventArgs e)
        {
            this.Presenter.OnViewMsg();
        }

        private void barItemOrder_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            string tCode = FunToolEnum.订单工具.ToString();
            string tTitle = "商品管理";
            this.Presenter.OpenTool(tCode,tTitle,null);
        }

        private void barStaticItem1_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void picActive_Click(object sender, EventArgs e)
        {
            string url = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "zhuliActiveTag1","");
            if (string.IsNullOrEmpty(url)) {
                url = "http://www.vendor.example/services/Service.aspx?id=43";
            }
            UrlUtil.OpenUrlUseDefaultBrowser(url);

        }

        /// <summary>
        /// A configured value that contains "OpenAdvert" opens the advert inside the application
        /// through the presenter instead of a browser. An empty value falls back to the built-in
        /// page.
        /// </summary>
        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            string url = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "zhuliActiveTag2", "");
            if (string.IsNullOrEmpty(url))
            {
                url = "http://www.vendor.example/services/Service.aspx?id=43";
                UrlUtil.OpenUrlUseDefaultBrowser(url);
            } else if (url.IndexOf("OpenAdvert") >= 0) {
                //OpenAdvert
                var presenter = ObjectGetter.GetPresenter<IMainPresenter>();
                string tCode = FunToolEnum.订单工具.ToString();
                string tTitle = "商品管理";
                presenter.OpenAdvert(tCode, tTitle, null);

            } else {
                UrlUtil.OpenUrlUseDefaultBrowser(url);
            }

        }
        //主图视频上传
        private void barLargeFXGJ_ItemClick(object sender, ItemClickEventArgs e)
        {
            string tCode = FunToolEnum.发布商品.ToString();
            string tTitle = "主图视频上传";
            this.Presenter.OpenTool(tCode, tTitle, null);
        }

        #region 启动别的工具
        private void barLargebtnUpdateToWin10_ItemClick(object sender, ItemClickEventArgs e)
        {
            string tCode = FunToolEnum.在售商品.ToString();
            string tTitle = "线上商品";
            this.Presenter.OpenTool(tCode, tTitle, null);
        }
            /// <summary>
            /// 启动进程
            /// </summary>
            private Process StartProcess(string startupPath, string fileName)
            {
                Process exe = null;
                try
                {
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.WorkingDirectory = startupPath;
                    info.FileName = fileName;
                    exe = Process.Start(info);
                }
                catch (Exception ex)
                {
                    Log.WriteLog(ex);
                }
                return exe;
            }
        #endregion

        private void barLargeButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "toTB", "");
            if (string.IsNullOrEmpty(url))
            {
                url = "http://www.vendor.example/products/applet/";
            }
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void barLargeButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url = ToolServer.ConfigData.GetSysConfig("AppConfig","PDD", "toDDGJ", "");
            if (string.IsNullOrEmpty(url))
            {
                url = "http://www.vendor.example/products/ddgj/";
            }
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void barLargeButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url = ToolServer.ConfigData.GetSysConfig("AppConfig", "PDD", "toEZG", "");
            if (string.IsNullOrEmpty(url))
            {
                url = "http://www.vendor.example/products/ezg/";
            }
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
        private void barLargeDDJB_ItemClick(object sender, ItemClickEventArgs e)
        {
            string tCode = FunToolEnum.多多进宝.ToString();
            string tTitle = "多多进宝";
            this.Presenter.OpenTool(tCode, tTitle, null);
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Components created with the container, such as the tray icon, the menus and the timer,
        /// are released here together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barItemOrder = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargebtnUpdateToWin10 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeFXGJ = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeDDJB = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barItemShop = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem3 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barItemShopSet = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barItemSp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barItemSet = new DevExpress.XtraBars.BarButtonItem();
            this.barItemChangeSkin = new DevExpress.XtraBars.BarButtonItem();
            this.barItemPWD = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem4 = new DevExpress.XtraBars.BarStaticItem();
            this.barItemFeedBack = new DevExpress.XtraBars.BarButtonItem();
            this.barItemHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barItemAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemOrderPrint = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.xtraTabCtl = new DevExpress.XtraTab.XtraTabControl();
            this.contextMenuStripForTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuCloseTab = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.renrafenActiveMsgView1 = new Renrafen.ToolBox.Controls.RenrafenActiveMsgView();
            this.btnIntoTest = new DevExpress.XtraEditors.SimpleButton();
            this.panelSmallTool = new DevExpress.XtraEditors.PanelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picActive = new System.Windows.Forms.PictureBox();
            this.btnMsg = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewSysLog = new DevExpress.XtraEditors.SimpleButton();
            this.ddButtonSet = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuForSet = new DevExpress.XtraBars.PopupMenu(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.lnkToRenrafen = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtl)).BeginInit();
            this.contextMenuStripForTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSmallTool)).BeginInit();
            this.panelSmallTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuForSet)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "拼多多上货助理";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseUp);
            this.notifyIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDown);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // notifyMenuStrip
            // 
            this.notifyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuOpen,
            this.tsMenuExit});
            this.notifyMenuStrip.Name = "contextMenuStrip";
            this.notifyMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.notifyMenuStrip.Size = new System.Drawing.Size(137, 48);
            // 
            // tsMenuOpen
            // 
            this.tsMenuOpen.Name = "tsMenuOpen";
            this.tsMenuOpen.Size = new System.Drawing.Size(136, 22);
            this.tsMenuOpen.Text = "显示主界面";
            this.tsMenuOpen.Click += new System.EventHandler(this.tsMenuOpen_Click);
            // 
            // tsMenuExit
            // 
            this.tsMenuExit.Name = "tsMenuExit";
            this.tsMenuExit.Size = new System.Drawing.Size(136, 22);
            this.tsMenuExit.Text = "退出";
            this.tsMenuExit.Click += new System.EventHandler(this.tsMenuExit_Click);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar3});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barItemShop,
            this.barItemShopSet,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barItemOrder,
            this.barItemSp,
            this.barItemSet,
            this.barItemChangeSkin,
            this.barItemPWD,
            this.barStaticItem4,
            this.barItemFeedBack,
            this.barItemHelp,
            this.barItemAbout,
            this.barSubItemOrderPrint,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barLargeFXGJ,
            this.barLargebtnUpdateToWin10,
            this.barLargeButtonItem1,
            this.barLargeButtonItem3,
            this.barLargeButtonItem2,
            this.barLargeDDJB});
            this.barManager1.MaxItemId = 79;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemZoomTrackBar1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.Appearance.Options.UseTextOptions = true;
            this.bar1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargebtnUpdateToWin10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeFXGJ),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeDDJB),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemShop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem3)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            // 
            // barItemOrder
            // 
            this.barItemOrder.ActAsDropDown = true;
            this.barItemOrder.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barItemOrder.Caption = " 发布商品 ";
            this.barItemOrder.Description = "管理商品的详情";
            this.barItemOrder.Id = 10;
            this.barItemOrder.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.订单管理;
            this.barItemOrder.MinSize = new System.Drawing.Size(60, 60);
            this.barItemOrder.Name = "barItemOrder";
            toolTipTitleItem1.Text = "管理商品的详情";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.barItemOrder.SuperTip = superToolTip1;
            this.barItemOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemOrder_ItemClick_1);
            // 
            // barLargebtnUpdateToWin10
            // 
            this.barLargebtnUpdateToWin10.Caption = " 在售商品 ";
            this.barLargebtnUpdateToWin10.Id = 73;
            this.barLargebtnUpdateToWin10.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.sale;
            this.barLargebtnUpdateToWin10.Name = "barLargebtnUpdateToWin10";
            this.barLargebtnUpdateToWin10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargebtnUpdateToWin10_ItemClick);
            // 
            // barLargeFXGJ
            // 
            this.barLargeFXGJ.Caption = " 主图视频 ";
            this.barLargeFXGJ.Id = 72;
            this.barLargeFXGJ.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.ztspNew;
            this.barLargeFXGJ.MinSize = new System.Drawing.Size(60, 60);
            this.barLargeFXGJ.Name = "barLargeFXGJ";
            this.barLargeFXGJ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeFXGJ_ItemClick);
            // 
            // barLargeDDJB
            // 
            this.barLargeDDJB.Caption = " 多多进宝 ";
            this.barLargeDDJB.Id = 78;
            this.barLargeDDJB.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.DDJBTool;
            this.barLargeDDJB.Name = "barLargeDDJB";
            this.barLargeDDJB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeDDJB_ItemClick);
            // 
            // barItemShop
            // 
            this.barItemShop.Caption = " 店铺配置 ";
            this.barItemShop.Description = "配置淘宝/天猫店铺，以便打印电子面单";
            this.barItemShop.Id = 0;
            this.barItemShop.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.run32_32;
            this.barItemShop.MinSize = new System.Drawing.Size(60, 60);
            this.barItemShop.Name = "barItemShop";
            toolTipTitleItem2.Text = "配置淘宝/天猫店铺，以便打印电子面单和对应淘宝店铺的订单";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.barItemShop.SuperTip = superToolTip2;
            this.barItemShop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemStartPage_ItemClick);
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = " 下单助手 ";
            this.barLargeButtonItem1.Id = 74;
            this.barLargeButtonItem1.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.YJXD;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barLargeButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem1_ItemClick);
            // 
            // barLargeButtonItem3
            // 
            this.barLargeButtonItem3.Caption = "易掌柜打单";
            this.barLargeButtonItem3.Id = 76;
            this.barLargeButtonItem3.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.EZG;
            this.barLargeButtonItem3.Name = "barLargeButtonItem3";
            this.barLargeButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem3_ItemClick);
            // 
            // bar3
            // 
            this.bar3.Appearance.Image = global::Renrafen.ToolBox.Business.Properties.Resources.letter16_16;
            this.bar3.Appearance.Options.UseImage = true;
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barStaticItem2, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Caption = "版本号1.00.00";
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStaticItem1_ItemClick);
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem3.Id = 8;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem3.Width = 600;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem2.Id = 4;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "clipboard16_16.png");
            this.imageList1.Images.SetKeyName(1, "gear16_16.png");
            this.imageList1.Images.SetKeyName(2, "home16_16.png");
            this.imageList1.Images.SetKeyName(3, "run16_16.png");
            this.imageList1.Images.SetKeyName(4, "search16_16.png");
            this.imageList1.Images.SetKeyName(5, "statistics16_16.png");
            this.imageList1.Images.SetKeyName(6, "systemconfiguration16_16.png");
            this.imageList1.Images.SetKeyName(7, "alibaba.png");
            this.imageList1.Images.SetKeyName(8, "amazon.png");
            this.imageList1.Images.SetKeyName(9, "gys.png");
            this.imageList1.Images.SetKeyName(10, "jingdong.png");
            this.imageList1.Images.SetKeyName(11, "paipai_14.png");
            this.imageList1.Images.SetKeyName(12, "suning14.png");
            this.imageList1.Images.SetKeyName(13, "taobao_14.png");
            this.imageList1.Images.SetKeyName(14, "weidian.png");
            this.imageList1.Images.SetKeyName(15, "美丽说_14.png");
            this.imageList1.Images.SetKeyName(16, "print_small.png");
            this.imageList1.Images.SetKeyName(17, "itemcopy_small.png");
            this.imageList1.Images.SetKeyName(18, "import_small.png");
            this.imageList1.Images.SetKeyName(19, "batch_small.png");
            this.imageList1.Images.SetKeyName(20, "14_批量编辑.png");
            this.imageList1.Images.SetKeyName(21, "14_批量删除.png");
            this.imageList1.Images.SetKeyName(22, "14_手机详情.png");
            this.imageList1.Images.SetKeyName(23, "14_制作数据包.png");
            this.imageList1.Images.SetKeyName(24, "14_重复商品.png");
            this.imageList1.Images.SetKeyName(25, "14_主图视频.png");
            this.imageList1.Images.SetKeyName(26, "yhd.png");
            this.imageList1.Images.SetKeyName(27, "mgj.png");
            this.imageList1.Images.SetKeyName(28, "vip.png");
            this.imageList1.Images.SetKeyName(29, "youzan_14.png");
            this.imageList1.Images.SetKeyName(30, "zhe800_14.png");
            this.imageList1.Images.SetKeyName(31, "dangdang.png");
            this.imageList1.Images.SetKeyName(32, "mgj.png");
            // 
            // barItemShopSet
            // 
            this.barItemShopSet.Caption = "配置网店";
            this.barItemShopSet.Id = 2;
            this.barItemShopSet.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.run32_32;
            this.barItemShopSet.MinSize = new System.Drawing.Size(5, 60);
            this.barItemShopSet.Name = "barItemShopSet";
            this.barItemShopSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemShopSet_ItemClick);
            // 
            // barItemSp
            // 
            this.barItemSp.ActAsDropDown = true;
            this.barItemSp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barItemSp.Caption = "商品";
            this.barItemSp.Id = 12;
            this.barItemSp.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.商品管理;
            this.barItemSp.MinSize = new System.Drawing.Size(60, 60);
            this.barItemSp.Name = "barItemSp";
            // 
            // barItemSet
            // 
            this.barItemSet.Caption = "系统设置";
            this.barItemSet.Id = 13;
            this.barItemSet.Name = "barItemSet";
            this.barItemSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemSet_ItemClick);
            // 
            // barItemChangeSkin
            // 
            this.barItemChangeSkin.Caption = "更换皮肤";
            this.barItemChangeSkin.Id = 14;
            this.barItemChangeSkin.Name = "barItemChangeSkin";
            this.barItemChangeSkin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemChangeSkin_ItemClick);
            // 
            // barItemPWD
            // 
            this.barItemPWD.Caption = "更改密码";
            this.barItemPWD.Id = 15;
            this.barItemPWD.Name = "barItemPWD";
            this.barItemPWD.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemPWD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemPWD_ItemClick);
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Caption = "---------";
            this.barStaticItem4.Enabled = false;
            this.barStaticItem4.Id = 16;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barItemFeedBack
            // 
            this.barItemFeedBack.Caption = "反馈与建议";
            this.barItemFeedBack.Id = 17;
            this.barItemFeedBack.Name = "barItemFeedBack";
            this.barItemFeedBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemFeedBack_ItemClick);
            // 
            // barItemHelp
            // 
            this.barItemHelp.Caption = "在线帮助";
            this.barItemHelp.Id = 18;
            this.barItemHelp.Name = "barItemHelp";
            this.barItemHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemHelp_ItemClick);
            // 
            // barItemAbout
            // 
            this.barItemAbout.Caption = "关于";
            this.barItemAbout.Id = 19;
            this.barItemAbout.Name = "barItemAbout";
            this.barItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemAbout_ItemClick);
            // 
            // barSubItemOrderPrint
            // 
            this.barSubItemOrderPrint.Caption = "打印发货";
            this.barSubItemOrderPrint.Id = 20;
            this.barSubItemOrderPrint.ImageIndex = 16;
            this.barSubItemOrderPrint.Name = "barSubItemOrderPrint";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 70;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "分销助手";
            this.barButtonItem2.Id = 71;
            this.barButtonItem2.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.run32_32;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barLargeButtonItem2
            // 
            this.barLargeButtonItem2.Caption = "多多管家";
            this.barLargeButtonItem2.Id = 77;
            this.barLargeButtonItem2.LargeGlyph = global::Renrafen.ToolBox.Business.Properties.Resources.DDGJ;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            this.barLargeButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem2_ItemClick);
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            this.repositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // bar2
            // 
            this.bar2.Appearance.Options.UseImage = true;
            this.bar2.BarName = "Status bar";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barStaticItem2, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Status bar";
            // 
            // xtraTabCtl
            // 
            this.xtraTabCtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabCtl.ContextMenuStrip = this.contextMenuStripForTab;
            this.xtraTabCtl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabCtl.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Close | DevExpress.XtraTab.TabButtons.Default)));
            this.xtraTabCtl.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
            this.xtraTabCtl.Location = new System.Drawing.Point(0, 30);
            this.xtraTabCtl.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.xtraTabCtl.Name = "xtraTabCtl";
            this.xtraTabCtl.Size = new System.Drawing.Size(972, 575);
            this.xtraTabCtl.TabIndex = 6;
            this.xtraTabCtl.Text = "xtraTabControl1";
            this.xtraTabCtl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtraTabCtl_MouseDoubleClick);
            this.xtraTabCtl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtraTabCtl_MouseDown);
            this.xtraTabCtl.CloseButtonClick += new System.EventHandler(this.xtraTabCtl_CloseButtonClick);
            // 
            // contextMenuStripForTab
            // 
            this.contextMenuStripForTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuCloseTab});
            this.contextMenuStripForTab.Name = "contextMenuStripForTab";
            this.contextMenuStripForTab.Size = new System.Drawing.Size(101, 26);
            this.contextMenuStripForTab.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripForTab_Opening);
            // 
            // tsMenuCloseTab
            // 
            this.tsMenuCloseTab.Name = "tsMenuCloseTab";
            this.tsMenuCloseTab.Size = new System.Drawing.Size(100, 22);
            this.tsMenuCloseTab.Text = "关闭";
            this.tsMenuCloseTab.Click += new System.EventHandler(this.tsMenuCloseTab_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.renrafenActiveMsgView1);
            this.panel2.Controls.Add(this.xtraTabCtl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel2.Size = new System.Drawing.Size(972, 605);
            this.panel2.TabIndex = 7;
            // 
            // renrafenActiveMsgView1
            // 
            this.renrafenActiveMsgView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.renrafenActiveMsgView1.AutoSize = true;
            this.renrafenActiveMsgView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(245)))));
            this.renrafenActiveMsgView1.Location = new System.Drawing.Point(0, 0);
            this.renrafenActiveMsgView1.Name = "renrafenActiveMsgView1";
            this.renrafenActiveMsgView1.Size = new System.Drawing.Size(972, 29);
            this.renrafenActiveMsgView1.TabIndex = 7;
            // 
            // btnIntoTest
            // 
            this.btnIntoTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIntoTest.Location = new System.Drawing.Point(239, 9);
            this.btnIntoTest.Name = "btnIntoTest";
            this.btnIntoTest.Size = new System.Drawing.Size(51, 20);
            this.btnIntoTest.TabIndex = 20;
            this.btnIntoTest.Text = "测试";
            this.btnIntoTest.Visible = false;
            this.btnIntoTest.Click += new System.EventHandler(this.btnIntoTest_Click);
            // 
            // panelSmallTool
            // 
            this.panelSmallTool.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSmallTool.Appearance.Options.UseBackColor = true;
            this.panelSmallTool.BackgroundImage = global::Renrafen.ToolBox.Business.Properties.Resources.Caramel_back;
            this.panelSmallTool.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSmallTool.Controls.Add(this.pictureBox1);
            this.panelSmallTool.Controls.Add(this.picActive);
            this.panelSmallTool.Controls.Add(this.btnMsg);
            this.panelSmallTool.Controls.Add(this.btnViewSysLog);
            this.panelSmallTool.Controls.Add(this.ddButtonSet);
            this.panelSmallTool.Controls.Add(this.btnIntoTest);
            this.panelSmallTool.Controls.Add(this.label3);
            this.panelSmallTool.Controls.Add(this.lnkToRenrafen);
            this.panelSmallTool.Location = new System.Drawing.Point(447, 0);
            this.panelSmallTool.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelSmallTool.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelSmallTool.Name = "panelSmallTool";
            this.panelSmallTool.Size = new System.Drawing.Size(525, 64);
            this.panelSmallTool.TabIndex = 5;
            this.panelSmallTool.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSmallTool_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::Renrafen.ToolBox.Business.Properties.Resources.ordergif;
            this.pictureBox1.Location = new System.Drawing.Point(174, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 50);
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click_1);
            // 
            // picActive
            // 
            this.picActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picActive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picActive.Image = global::Renrafen.ToolBox.Business.Properties.Resources.ordergif;
            this.picActive.Location = new System.Drawing.Point(10, 7);
            this.picActive.Name = "picActive";
            this.picActive.Size = new System.Drawing.Size(150, 50);
            this.picActive.TabIndex = 39;
            this.picActive.TabStop = false;
            this.picActive.Click += new System.EventHandler(this.picActive_Click);
            // 
            // btnMsg
            // 
            this.btnMsg.AllowFocus = false;
            this.btnMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMsg.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnMsg.Appearance.Options.UseBackColor = true;
            this.btnMsg.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnMsg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMsg.Image = global::Renrafen.ToolBox.Business.Properties.Resources.letter16_16;
            this.btnMsg.Location = new System.Drawing.Point(454, 6);
            this.btnMsg.Name = "btnMsg";
            this.btnMsg.Size = new System.Drawing.Size(68, 23);
            this.btnMsg.TabIndex = 38;
            this.btnMsg.Text = "消息";
            this.btnMsg.Click += new System.EventHandler(this.btnMsg_Click);
            // 
            // btnViewSysLog
            // 
            this.btnViewSysLog.AllowFocus = false;
            this.btnViewSysLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewSysLog.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnViewSysLog.Appearance.Options.UseBackColor = true;
            this.btnViewSysLog.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnViewSysLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewSysLog.Image = global::Renrafen.ToolBox.Business.Properties.Resources.日志;
            this.btnViewSysLog.Location = new System.Drawing.Point(393, 6);
            this.btnViewSysLog.Name = "btnViewSysLog";
            this.btnViewSysLog.Size = new System.Drawing.Size(68, 23);
            this.btnViewSysLog.TabIndex = 33;
            this.btnViewSysLog.Text = "日志";
            this.btnViewSysLog.Click += new System.EventHandler(this.btnViewSysLog_Click);
            // 
            // ddButtonSet
            // 
            this.ddButtonSet.AllowFocus = false;
            this.ddButtonSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddButtonSet.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ddButtonSet.Appearance.Options.UseBackColor = true;
            this.ddButtonSet.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.ddButtonSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ddButtonSet.DropDownControl = this.popupMenuForSet;
            this.ddButtonSet.Image = global::Renrafen.ToolBox.Business.Properties.Resources.主菜单;
            this.ddButtonSet.Location = new System.Drawing.Point(337, 7);
            this.ddButtonSet.Name = "ddButtonSet";
            this.ddButtonSet.ShowArrowButton = false;
            this.ddButtonSet.Size = new System.Drawing.Size(68, 23);
            this.ddButtonSet.TabIndex = 36;
            this.ddButtonSet.Text = "设置";
            // 
            // popupMenuForSet
            // 
            this.popupMenuForSet.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemChangeSkin),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barItemPWD, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemFeedBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemAbout)});
            this.popupMenuForSet.Manager = this.barManager1;
            this.popupMenuForSet.Name = "popupMenuForSet";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(334, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 14);
            this.label3.TabIndex = 32;
            this.label3.Text = "使用时遇到问题，请";
            // 
            // lnkToRenrafen
            // 
            this.lnkToRenrafen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkToRenrafen.AutoSize = true;
            this.lnkToRenrafen.Location = new System.Drawing.Point(452, 39);
            this.lnkToRenrafen.Name = "lnkToRenrafen";
            this.lnkToRenrafen.Size = new System.Drawing.Size(55, 14);
            this.lnkToRenrafen.TabIndex = 31;
            this.lnkToRenrafen.TabStop = true;
            this.lnkToRenrafen.Text = "联系客服";
            this.lnkToRenrafen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkToRenrafen_LinkClicked);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 692);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelSmallTool);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(980, 700);
            this.Name = "MainView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "拼多多上货助理";
            this.Load += new System.EventHandler(this.MainView_Load);
            this.SizeChanged += new System.EventHandler(this.MainView_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainView_FormClosing);
            this.notifyMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabCtl)).EndInit();
            this.contextMenuStripForTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSmallTool)).EndInit();
            this.panelSmallTool.ResumeLayout(false);
            this.panelSmallTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuForSet)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip notifyMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsMenuOpen;
        private System.Windows.Forms.ToolStripMenuItem tsMenuExit;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarLargeButtonItem barItemShop;
        private DevExpress.XtraBars.BarLargeButtonItem barItemShopSet;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraTab.XtraTabControl xtraTabCtl;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.PanelControl panelSmallTool;
        private DevExpress.XtraEditors.SimpleButton btnIntoTest;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForTab;
        private System.Windows.Forms.ToolStripMenuItem tsMenuCloseTab;
        private System.Windows.Forms.LinkLabel lnkToRenrafen;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton btnViewSysLog;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarLargeButtonItem barItemOrder;
        private DevExpress.XtraBars.BarLargeButtonItem barItemSp;
        private DevExpress.XtraEditors.DropDownButton ddButtonSet;
        private DevExpress.XtraBars.PopupMenu popupMenuForSet;
        private DevExpress.XtraBars.BarButtonItem barItemSet;
        private DevExpress.XtraBars.BarButtonItem barItemChangeSkin;
        private DevExpress.XtraBars.BarButtonItem barItemPWD;
        private DevExpress.XtraBars.BarStaticItem barStaticItem4;
        private DevExpress.XtraBars.BarButtonItem barItemFeedBack;
        private DevExpress.XtraBars.BarButtonItem barItemHelp;
        private DevExpress.XtraBars.BarButtonItem barItemAbout;
        private DevExpress.XtraEditors.SimpleButton btnMsg;
        private DevExpress.XtraBars.BarSubItem barSubItemOrderPrint;
        private System.Windows.Forms.PictureBox picActive;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeFXGJ;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarLargeButtonItem barLargebtnUpdateToWin10;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem3;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem2;
        private Renrafen.ToolBox.Controls.RenrafenActiveMsgView renrafenActiveMsgView1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeDDJB;

        #endregion
    }
}
