using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ApiCredentials;
using App.MainFrame;
using App.MainView;
using FlagEntities;
using StringResources;
using Tool = Renrafen.ToolBox.Tool;

namespace MainShell
{
    internal class MainForm : DevExpress.XtraEditors.XtraForm, IMainView, Renrafen.ToolBox.Common.IViewBase
    {
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool bAllowClose;
        private Point mousePoint;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip notifyIconMenu;
        private System.Windows.Forms.ToolStripMenuItem notifyIconMenuShowForm;
        private System.Windows.Forms.ToolStripMenuItem notifyIconMenuExit;
        private DevExpress.XtraTab.XtraTabPage mRightClickTabPage;
        private bool mMouseDown;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemShopSet;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemAbout;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barTimer;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        private DevExpress.XtraBars.BarStaticItem barItemVersion;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlTools;
        private DevExpress.XtraEditors.PanelControl ctlHeader;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSetShopTop;
        private System.Windows.Forms.ContextMenuStrip cmsTabHeaderMenu;
        private System.Windows.Forms.ToolStripMenuItem 客户关闭ToolStripMenuItem;
        private System.Windows.Forms.LinkLabel btHelp;
        private System.Windows.Forms.Label labelCopyRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonJRiZhi;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemSet;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonHelp;
        private DevExpress.XtraEditors.DropDownButton barLargeButtonItemSetMini;
        private DevExpress.XtraBars.PopupMenu barLargePopupMenuSet;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShopSet;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSetShopUser;
        private DevExpress.XtraBars.BarButtonItem barBtnHelp;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLogOff;
        private DevExpress.XtraBars.BarButtonItem barColor;
        private DevExpress.XtraBars.BarButtonItem barSite;
        private DevExpress.XtraEditors.SimpleButton btnTogetActive;
        private DevExpress.XtraBars.BarSubItem barSubFunAndHelp;
        private System.Windows.Forms.PictureBox pictureBoxImglogo;
        private System.Windows.Forms.PictureBox pictureBoxImgRight;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemContact;
        private DevExpress.XtraBars.BarButtonItem barButtonContact;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeal;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemTaoBao;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemProduct;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemPin;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemAlibaba;
        private Renrafen.ToolBox.Controls.RenrafenActiveMsgView activeMsgView;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemImg;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemNotice;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemService;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemPin2;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 构造函数
        /// 此处是windows Form设计器代码的一个入口
        /// </summary>
        public MainForm()
        {
            bAllowClose = false;
            mousePoint = new Point();
            mRightClickTabPage = null;
            mMouseDown = false;

            InitializeComponent();
            InitializeConfigData();
            timer1.Interval = 1500;
            timer1.Enabled = false;
            this.Icon = Tool.ToolServer.ToolBoxIcon;
            notifyIcon1.Icon = Tool.ToolServer.ToolBoxIcon;
            xtraTabControlTools.ControlRemoved += new ControlEventHandler(xtraTabControlTools_ControlRemoved);
        }

        private void InitializeConfigData()
        {
            string imageLocation = Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetText(1380), StringTable.GetText(12464), StringTable.GetText(46454), string.Empty);
            if (!string.IsNullOrEmpty(imageLocation))
            {
                pictureBoxImglogo.ImageLocation = imageLocation;
            }
            else
            {
                pictureBoxImglogo.ImageLocation = StringTable.GetText(46488);
            }

            string imageLocationRight = Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetText(1380), StringTable.GetText(12464), StringTable.GetText(46600), string.Empty);
            if (!string.IsNullOrEmpty(imageLocationRight))
            {
                pictureBoxImgRight.ImageLocation = imageLocationRight;
            }
            else
            {
                pictureBoxImgRight.ImageLocation = StringTable.GetText(46634);
            }
        }
        private void xtraTabControlTools_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (xtraTabControlTools.TabPages.Count <= 0)
            {
                Presenter.OnAllToolPageClosed();
            }
        }
        /// <summary>
        /// 获取窗体的工具对像(工具界面模型)
        /// </summary>
        /// <param name="tabPage"></param>
        /// <returns></returns>
        private Tool.ToolViewBase GetTool(DevExpress.XtraTab.XtraTabPage tabPage)
        {
            Tool.ToolViewBase toolView = null;
            if (tabPage != null)
            {
                for (int i = 0; i < tabPage.Controls.Count; i++)
                {
                    if (tabPage.Controls[i] is Tool.ToolViewBase)
                    {
                        toolView = tabPage.Controls[i] as Tool.ToolViewBase;
                        break;
                    }
                }
            }
            return toolView;
        }
        /// <summary>
        /// 根据ToolCode及其参数获取指定的窗体
        /// </summary>
        /// <param name="ToolCode"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private DevExpress.XtraTab.XtraTabPage GetPageByToolCodeAndParams(string ToolCode, string[] args)
        {
            if (string.IsNullOrEmpty(ToolCode))
            {
                return null;
            }

            string curToolCode = string.Empty;
            DevExpress.XtraTab.XtraTabPage samePage = null;
            DevExpress.XtraTab.XtraTabPage curPage = null;
            for (int i = 0; i < xtraTabControlTools.TabPages.Count; ++i)
            {
                OptionEntity info = xtraTabControlTools.TabPages[i].Tag as OptionEntity;
                if (info == null)
                {
                    continue;
                }

                curToolCode = info.Caption;
                if (String.Compare(curToolCode, ToolCode, true) != 0)
                {
                    continue;
                }

                Tool.ToolViewBase tv = GetTool(xtraTabControlTools.TabPages[i]);
                if (!tv.AllowSameCode)
                {
                    samePage = xtraTabControlTools.TabPages[i];
                }

                if (EqualParameters(tv, ToolCode, args))
                {
                    curPage = xtraTabControlTools.TabPages[i];
                    break;
                }
            }

            if (curPage != null)
            {
                return curPage;
            }

            return samePage;
        }
        /// <summary>
        /// 是否此ToolBase相同
        /// </summary>
        /// <param name="tv"></param>
        /// <param name="ToolCode"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private bool EqualParameters(Tool.ToolViewBase tv, string ToolCode, string[] args)
        {
            if (tv == null || tv.Code != ToolCode)
            {
                return false;
            }

            if ((tv.Args == null || tv.Args.Length <= 0) && (args == null || args.Length <= 0))
            {
                return true;
            }

            if (tv.Args == null && args != null && args.Length > 0
                || tv.Args != null && tv.Args.Length > 0 && args == null
                || tv.Args.Length != args.Length)
            {
                return false;
            }

            for (int i = 0; i < args.Length; ++i)
            {
                if (String.Compare(tv.Args[i], args[i], true) != 0)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region IMainFormView 成员

        /// <summary>
        /// 主窗口展示类
        /// </summary>
        public IMainFramePresenter Presenter
        {
            get;
            set;
        }


        /// <summary>
        /// 最大化显示主窗口并运行消息循环
        /// </summary>
        public void ShowUseDialog()
        {
            simpleButtonSetShopTop.Visible = false;
            bAllowClose = false;
            this.WindowState = FormWindowState.Maximized;
            timer1.Enabled = true;
            Application.Run(this);
        }

        /// <summary>
        /// 切换最新的显示界面
        /// </summary>
        /// <param name="toolCode"></param>
        /// <param name="args">界面启动参数</param>
        public void DisplayPage(string toolCode, params string[] args)
        {
            if (string.IsNullOrEmpty(toolCode))
            {
                return;
            }
            toolCode = toolCode.Trim();
            DevExpress.XtraTab.XtraTabPage dt = GetPageByToolCodeAndParams(toolCode, args);
            if (dt != null && xtraTabControlTools.SelectedTabPage != dt)
            {
                //切换显示界面
                xtraTabControlTools.SelectedTabPage = dt;
            }
        }

        /// <summary>
        /// 获取当前显示的界面
        /// </summary>
        /// <returns></returns>
        public Tool.ToolViewBase GetCurrentTool()
        {
            var tabPage = xtraTabControlTools.SelectedTabPage;
            if (tabPage == null)
            {
                return null;
            }
            else
            {
                var curToolView = GetTool(tabPage);
                if (curToolView != null)
                {
                    return curToolView;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 调整界面布局
        /// </summary>
        private void ChangeSizeDPI()
        {
            SizeF af = this.AutoScaleFactor;
            if (af != new SizeF(1f, 1f))
            {
                this.panelControl2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panelControl2.Left = 560;
                this.panelControl2.Width = this.Width - this.panelControl2.Left;
                this.panelControl2.Height = (int)(this.ctlHeader.Top * af.Height);
            }
            else
            {
                this.panelControl2.Width = this.Width - 560;
            }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        public void Initial(string shopNo, string shopFriendlyName, string imageUrl, string panelBKImageUrl, int msgPollingMilliSec)
        {
            if (!string.IsNullOrEmpty(imageUrl) && System.IO.File.Exists(imageUrl))
            {
                var image = Image.FromFile(imageUrl);
                if (image != null)
                {
                    this.panelControl2.BackgroundImage = image;
                }
            }
            this.ChangeSizeDPI();

            this.Text = StringTable.GetText(11944) + shopFriendlyName;

            this.barStaticItem1.Caption = StringTable.GetText(46764) + shopNo;
        }

        /// <summary>
        /// 新增加一个界面
        /// </summary>
        /// <param name="toolView"></param>
        /// <param name="closeAfterDown"></param>
        public void AddToolView(Tool.ToolViewBase toolView, bool closeAfterDown)
        {
            if (toolView == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(toolView.Code))
            {
                throw new Exception(StringTable.GetText(46774));
            }
            OptionEntity funPageinfo = new OptionEntity();
            funPageinfo.Caption = toolView.Code;
            funPageinfo.IsSelected = closeAfterDown;
            DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
            page.Text = toolView.Caption;
            page.Tag = funPageinfo;
            page.Image = GetThumbnailImage(toolView.Img, 16);
            page.Controls.Add(toolView);
            toolView.Dock = DockStyle.Fill;
            toolView.Show();
            xtraTabControlTools.TabPages.Add(page);
        }
        /// <summary>
        /// 获取缩略图片(等比例,自定义尺寸,最长边最小长度)
        /// </summary>
        /// <param name="img"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Image GetThumbnailImage(Image img, int height)
        {
            if (img == null || height <= 0)
            {
                return img;
            }
            int width;
            Image image;
            Image.GetThumbnailImageAbort imgAbortCallback;
            try
            {
                width = Renrafen.CommonUtil.DataConvert.ToInt(height * 1.0 / img.Height * img.Width);
                if (width <= 0)
                {
                    return img;
                }
                image = null;
                imgAbortCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                image = img.GetThumbnailImage(width, height, imgAbortCallback, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(StringTable.GetText(46818), ex);
                return null;
            }
            return image;
        }
        /// <summary>
        /// 返回是否成功取消缩略图片
        /// </summary>
        /// <returns></returns>
        private bool ThumbnailCallback()
        {
            return false;
        }
        /// <summary>
        /// 根据界面ToolCode获取界面
        /// </summary>
        /// <param name="ToolCode"></param>
        /// <param name="args">启动参数,按此顺序</param>
        /// <returns></returns>
        public Tool.ToolViewBase GetToolView(string ToolCode, params string[] args)
        {
            if (string.IsNullOrEmpty(ToolCode))
            {
                return null;
            }

            ToolCode = ToolCode.Trim();
            DevExpress.XtraTab.XtraTabPage tp = GetPageByToolCodeAndParams(ToolCode, args);
            if (tp != null)
            {
                Tool.ToolViewBase tv = GetTool(tp);
                if (tv != null)
                {
                    return tv;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 关闭界面(调用方法验证是否可以关闭)
        /// </summary>
        /// <param name="ToolCode"></param>
        /// <param name="args"></param>
        public void CloseToolView(string ToolCode, params string[] args)
        {
            DevExpress.XtraTab.XtraTabPage page = GetPageByToolCodeAndParams(ToolCode, args);

            CloseTool(page);
        }

        /// <summary>
        /// 初始化未读消息
        /// </summary>
        /// <param name="msgTypeCount"></param>
        public void MsgPollingInitial(IDictionary<string, string> msgTypeCount)
        {
            activeMsgView.InitView(10 * 1000, msgTypeCount);
        }

        #endregion
        private void barButtonItem1_ItemClick(object sender, EventArgs e)
        {
            Renrafen.ToolBox.View.AttentionForm attentionForm = new Renrafen.ToolBox.View.AttentionForm();
            attentionForm.ShowDialog();
        }
        private void LinkHelp_Click(object sender, EventArgs e)
        {
            Renrafen.ToolBox.Engine.WindowsApi.SendMessage(btHelp.Handle, 0x0007, IntPtr.Zero, null);
        }

        private void 确默ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Presenter.OnEixt(false);
                ExitApp();
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.ErrorHandler(StringTable.GetText(46842), ex);
                Application.ExitThread();
            }
        }

        private void notifyIconMenuShowForm_Click(object sender, EventArgs e)
        {
            this.TrayToWindow(true);
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bAllowClose)
                return;
            try
            {
                int curChoice = Presenter.OnEixt(true);
                if (curChoice < 0)
                {
                    e.Cancel = true;
                    return;
                }
                else if (0 == curChoice)
                {
                    ExitApp();
                }
                else
                {
                    e.Cancel = true;
                    this.TrayToWindow(false);
                }
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.ErrorHandler(StringTable.GetText(46842), ex);
                Application.ExitThread();
            }
        }
        private void ExitApp()
        {
            bAllowClose = true;
            Tool.ToolViewBase curToolView = null;
            bool cancel = false;
            DevExpress.XtraTab.XtraTabPage tp = null;
            for (int i = 0; i < xtraTabControlTools.TabPages.Count; ++i)
            {
                tp = xtraTabControlTools.TabPages[i];
                curToolView = GetTool(tp);
                if (curToolView != null)
                {
                    try
                    {
                        curToolView.CloseTool(true, out cancel);
                    }
                    catch (Exception ex)
                    {
                        Renrafen.CommonUtil.Log.WriteLog(StringTable.GetText(46864) + curToolView.Caption + StringTable.GetText(46876), ex);
                    }
                }
            }
            Application.ExitThread();
        }

        private string CurDirectory
        {
            get
            {
                return Renrafen.CommonUtil.AppConfig.GetConfig(StringTable.GetText(1380), StringTable.GetText(8158), StringTable.GetText(8174));
            }
        }

        private void ShowForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TrayToWindow(true);
        }

        private void TrayToWindow(bool bShow)
        {
            if (bShow)
            {
                this.ShowInTaskbar = true;
                Renrafen.ToolBox.Engine.WindowsApi.ShowWinow(this.Handle, Renrafen.ToolBox.Engine.WindowsApi.ShowWindowFlags.ShowNoActivate);
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
            }

        }

        private void ShowForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mousePoint = Control.MousePosition;
            }

        }

        private void ShowForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                //因为在双显示器的情况下后面弹出右键菜单的时候他把两个屏幕当做一个分辨率去判断
                if (this.mousePoint.X + this.notifyIconMenu.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                {
                    this.notifyIconMenu.Show(this.mousePoint, ToolStripDropDownDirection.AboveLeft);
                }
                else
                {
                    this.notifyIconMenu.Show(this.mousePoint, ToolStripDropDownDirection.AboveRight);
                }
            }
        }

        private void LinkShopSet_Click(object sender, EventArgs e)
        {
            Presenter.OnViewMsg();
        }

        private void barLargeButtonItemMsg_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnViewMsg();
        }

        private void barButtonItemViewMsg_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnViewMsg();
        }
        private void btnMsg_Click(object sender, EventArgs e)
        {
            Presenter.OnViewMsg();
        }

        private void barButtonItemIntroSoft_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnHelp();
        }

        private void barButtonItemAbout_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnAbout();
        }
        private void barBtnHelp_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnHelp();
        }

        private void barButtonItemAsk_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnAsk();
        }

        private void barButtonItemSetSkin_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnChangeSkin();
        }

        private void barButtonItemSet_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnSet();
        }

        private void barLargeButtonItemSetShopTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnOpenShopSet();

        }

        private void barButtonItemShopSetBill_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnOpenShopSet();
        }

        private void CloseAllPage(object sender, EventArgs e)
        {
            DevExpress.XtraTab.XtraTabPage tpg = xtraTabControlTools.SelectedTabPage;
            if (tpg == null)
                return;
            CloseTool(tpg);
        }

        private void panelControl2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            ChangeSizeDPI();
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="tp"></param>
        private void CloseTool(DevExpress.XtraTab.XtraTabPage tp)
        {
            if (tp == null)
            {
                return;
            }
            bool cancel = false;
            Tool.ToolViewBase tv = GetTool(tp);
            if (tv != null)
            {
                tv.CloseTool(false, out cancel);
                if (!cancel)
                {
                    ReportLogOpenOrCloseMenu(tv.Code, tv.Name);
                }
            }
            if (!cancel)
            {
                xtraTabControlTools.TabPages.Remove(tp);

                OptionEntity funPageinfo = tp.Tag as OptionEntity;
                if (funPageinfo != null && funPageinfo.IsSelected && !tp.Disposing && !tp.IsDisposed)
                {
                    if (tv != null)
                    {
                        tv.Parent = null;
                        tv.Dispose();
                    }
                    tp.Parent = null;
                    tp.Dispose();
                }
            }
        }

        private void xtraTabControlTools_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DevExpress.XtraTab.ViewInfo.XtraTabHitInfo hitInfo = xtraTabControlTools.CalcHitInfo(e.Location);

                if (hitInfo.IsValid && hitInfo.HitTest == DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader)
                {
                    mRightClickTabPage = hitInfo.Page;
                    mMouseDown = true;
                    return;
                }
            }
            mRightClickTabPage = null;
        }

        private void xtraTabControlTools_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraTab.ViewInfo.XtraTabHitInfo hitInfo = xtraTabControlTools.CalcHitInfo(e.Location);

                if (hitInfo.IsValid && hitInfo.HitTest == DevExpress.XtraTab.ViewInfo.XtraTabHitTest.PageHeader)
                {
                    CloseTool(hitInfo.Page);
                }
            }
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mRightClickTabPage != null)
            {
                CloseTool(mRightClickTabPage);
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (mRightClickTabPage == null || !mMouseDown)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                mMouseDown = false;
            }
        }

        private void btnLinkToRenrafen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Presenter.OnLinkToRenrafen();
        }

        private void barButtonItemFeedBack_ItemClick(object sender, EventArgs e)
        {
            string sracUrl = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + StringTable.GetText(46890);

            if (!System.IO.File.Exists(sracUrl))
            {
                System.IO.File.Create(sracUrl).Dispose();
            }

            System.Diagnostics.Process notePad = new System.Diagnostics.Process();

            notePad.StartInfo.FileName = sracUrl;

            notePad.Start();
        }

        private void barButtonItemChangePwd_ItemClick(object sender, EventArgs e)
        {
            Presenter.OnChangePwd();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
        }

        private void btnActiveTips(string activeUrl, string orderUrl)
        {
            if (string.IsNullOrEmpty(activeUrl) || string.IsNullOrEmpty(orderUrl))
            {
                return;
            }


            Renrafen.ToolBox.View.ActiveTipsView actToops = new Renrafen.ToolBox.View.ActiveTipsView();
            actToops.ActiveUrl = activeUrl;
            actToops.OrderUrl = orderUrl;
            actToops.ShowDialog();

        }

        private void skin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnSet();
        }

        private void skin0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnChangeSkin();
        }


        private void barButtonItemChangePwd_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnChangePwd();
        }


        private void barButtonItemAsk_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnAsk();
        }

        private void barBtnHelp_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnHelp();
        }

        private void barButtonItemAbout_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Presenter.OnAbout();
        }

        private void barButtonItemViewMsg_ItemClick_1(object sender, EventArgs e)
        {
            Presenter.OnViewMsg();
        }

        private void barLargeButtonItemProduct_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string toolCode = Tool.FunToolEnum.ProductManageForm.ToString();
            string caption = StringTable.GetText(46914);
            Presenter.OpenTool(toolCode, caption, null);
        }

        private void barLargeButtonItemAliyunServer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barLargeButtonItemImg_ItemClick(object sender, EventArgs e)
        {
            string imgUrl = Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetText(1380), StringTable.GetText(12464), StringTable.GetText(46926), string.Empty);
            if (string.IsNullOrEmpty(imgUrl))
            {
                imgUrl = StringTable.GetText(46960);
            }

            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(imgUrl);
        }
        /// <summary>
        /// 打开浏览器(可能打开广告)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barLargeButtonItemFrame_ItemClick(object sender, EventArgs e)
        {
            string frameUrl = Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetText(1380), StringTable.GetText(12464), StringTable.GetText(47068), string.Empty);
            if (string.IsNullOrEmpty(frameUrl))
            {
                frameUrl = StringTable.GetText(46960);
                Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(frameUrl);
            }
            else if (frameUrl.IndexOf(StringTable.GetText(47102)) >= 0)
            {
                IMainFramePresenter topPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IMainFramePresenter>();
                string toolCode = Tool.FunToolEnum.ProductManageForm.ToString();
                string pageCaption = StringTable.GetText(46914);
                topPresenter.OpenAdvert(toolCode, pageCaption, null);
            }
            else
            {
                Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(frameUrl);
            }
        }

        /// <summary>
        /// 主图处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barLargeButtonItemPin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string toolCode = Tool.FunToolEnum.ImgDealer.ToString();
            string caption = StringTable.GetText(47126);
            Presenter.OpenTool(toolCode, caption, null);
        }

        private void barLargeButtonItemShopTool_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string toolCode = Tool.FunToolEnum.ShopToolForm.ToString();
            string caption = StringTable.GetText(47142);
            Presenter.OpenTool(toolCode, caption, null);
        }

        private System.Diagnostics.Process StartProcess(string workingDirectory, string fileName)
        {
            System.Diagnostics.Process process = null;
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                startInfo.WorkingDirectory = workingDirectory;
                startInfo.FileName = fileName;
                process = System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
            return process;
        }

        private void barLargeButtonItemProductLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string url = Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetText(1380), StringTable.GetText(12464), StringTable.GetText(47154), string.Empty);
            if (string.IsNullOrEmpty(url))
            {
                url = StringTable.GetText(47166);
            }
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void barLargeButtonItemAlibaba_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string url = Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetText(1380), StringTable.GetText(12464), StringTable.GetText(47252), string.Empty);
            if (string.IsNullOrEmpty(url))
            {
                url = StringTable.GetText(47268);
            }
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void barLargeButtonItemPinLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string url = Tool.ToolServer.ConfigData.GetSysConfig(StringTable.GetText(1380), StringTable.GetText(12464), StringTable.GetText(47350), string.Empty);
            if (string.IsNullOrEmpty(url))
            {
                url = StringTable.GetText(47364);
            }
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        private void barLargeButtonItemImgDeal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string toolCode = Tool.FunToolEnum.ImgToolForm.ToString();
            string caption = StringTable.GetText(47444);
            Presenter.OpenTool(toolCode, caption, null);
        }

        private void barLargeButtonItemTaoBao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //通知
            DevExpress.XtraEditors.XtraMessageBox.Show(StringTable.GetText(47456));
        }

        private void barLargeButtonItemService_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string url = StringTable.GetText(47498);
            Renrafen.CommonUtil.UrlUtil.OpenUrlUseDefaultBrowser(url);
        }

        /// <summary>
        /// 操作报表日志
        /// </summary>
        private void ReportLogOpenOrCloseMenu(String openCode, String name)
        {
            user.Analysis.SDK.Response.FunUseResponse response = null;
            user.Analysis.SDK.ApiClient.UploadFunUse(AnalysisContext.GetAppKey(), AnalysisContext.GetAppSecret(), AnalysisContext.GetClientVersion()
                , openCode, name, 1, StringTable.GetText(37382), DateTime.Now, true, out response);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.notifyIconMenuShowForm = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIconMenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barLargeButtonItemSet = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemTaoBao = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemNotice = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemContact = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemImg = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemShopSet = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemProduct = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemPin = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemService = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barItemVersion = new DevExpress.XtraBars.BarStaticItem();
            this.barTimer = new DevExpress.XtraBars.BarStaticItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barLargeButtonItemAbout = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonItemShopSet = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSetShopUser = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemLogOff = new DevExpress.XtraBars.BarButtonItem();
            this.barColor = new DevExpress.XtraBars.BarButtonItem();
            this.barSite = new DevExpress.XtraBars.BarButtonItem();
            this.barSubFunAndHelp = new DevExpress.XtraBars.BarSubItem();
            this.barButtonContact = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeal = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItemAlibaba = new DevExpress.XtraBars.BarLargeButtonItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.xtraTabControlTools = new DevExpress.XtraTab.XtraTabControl();
            this.cmsTabHeaderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.客户关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctlHeader = new DevExpress.XtraEditors.PanelControl();
            this.activeMsgView = new Renrafen.ToolBox.Controls.RenrafenActiveMsgView();
            this.simpleButtonSetShopTop = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pictureBoxImgRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxImglogo = new System.Windows.Forms.PictureBox();
            this.btnTogetActive = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonJRiZhi = new DevExpress.XtraEditors.SimpleButton();
            this.barLargeButtonItemSetMini = new DevExpress.XtraEditors.DropDownButton();
            this.barLargePopupMenuSet = new DevExpress.XtraBars.PopupMenu(this.components);
            this.labelCopyRight = new System.Windows.Forms.Label();
            this.btHelp = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.barLargeButtonItemPin2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.notifyIconMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlTools)).BeginInit();
            this.cmsTabHeaderMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlHeader)).BeginInit();
            this.ctlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImgRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImglogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barLargePopupMenuSet)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.notifyIconMenu;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetText(47580))));
            this.notifyIcon1.Text = StringTable.GetText(11944);
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowForm_MouseUp);
            this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShowForm_MouseDown);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ShowForm_MouseDoubleClick);
            // 
            // notifyIconMenu
            // 
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notifyIconMenuShowForm,
            this.notifyIconMenuExit});
            this.notifyIconMenu.Name = StringTable.GetText(47614);
            this.notifyIconMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.notifyIconMenu.Size = new System.Drawing.Size(137, 48);
            // 
            // notifyIconMenuShowForm
            // 
            this.notifyIconMenuShowForm.Name = StringTable.GetText(47650);
            this.notifyIconMenuShowForm.Size = new System.Drawing.Size(136, 22);
            this.notifyIconMenuShowForm.Text = StringTable.GetText(47674);
            this.notifyIconMenuShowForm.Click += new System.EventHandler(this.notifyIconMenuShowForm_Click);
            // 
            // notifyIconMenuExit
            // 
            this.notifyIconMenuExit.Name = StringTable.GetText(47688);
            this.notifyIconMenuExit.Size = new System.Drawing.Size(136, 22);
            this.notifyIconMenuExit.Text = StringTable.GetText(47712);
            this.notifyIconMenuExit.Click += new System.EventHandler(this.确默ToolStripMenuItem_Click);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barLargeButtonItemShopSet,
            this.barLargeButtonItemAbout,
            this.barStaticItem1,
            this.barTimer,
            this.barItemVersion,
            this.barLargeButtonItemSet,
            this.barLargeButtonHelp,
            this.barButtonItemShopSet,
            this.barButtonItemSetShopUser,
            this.barBtnHelp,
            this.barStaticItem2,
            this.barButtonItemLogOff,
            this.barColor,
            this.barSite,
            this.barSubFunAndHelp,
            this.barButtonContact,
            this.barButtonItemDeal,
            this.barLargeButtonItemContact,
            this.barLargeButtonItemTaoBao,
            this.barLargeButtonItemProduct,
            this.barLargeButtonItemPin,
            this.barLargeButtonItemAlibaba,
            this.barLargeButtonItemImg,
            this.barLargeButtonItemService,
            this.barLargeButtonItemNotice});
            this.barManager1.MaxItemId = 81;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemZoomTrackBar1});
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.Appearance.Options.UseTextOptions = true;
            this.bar2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bar2.BarName = StringTable.GetText(47720);
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemTaoBao),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemNotice),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemContact),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemImg),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemShopSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemProduct),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemPin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemService)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.Text = StringTable.GetText(47720);
            // 
            // barLargeButtonItemSet
            // 
            this.barLargeButtonItemSet.ActAsDropDown = true;
            this.barLargeButtonItemSet.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barLargeButtonItemSet.Caption = StringTable.GetText(47734);
            this.barLargeButtonItemSet.Description = StringTable.GetText(47750);
            this.barLargeButtonItemSet.Id = 10;
            this.barLargeButtonItemSet.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ProductTool;
            this.barLargeButtonItemSet.MinSize = new System.Drawing.Size(60, 60);
            this.barLargeButtonItemSet.Name = StringTable.GetText(47768);
            toolTipTitleItem1.Text = StringTable.GetText(47750);
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.barLargeButtonItemSet.SuperTip = superToolTip1;
            this.barLargeButtonItemSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemProduct_ItemClick);
            // 
            // barLargeButtonItemTaoBao
            // 
            this.barLargeButtonItemTaoBao.Caption = StringTable.GetText(47796);
            this.barLargeButtonItemTaoBao.Id = 73;
            this.barLargeButtonItemTaoBao.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ShopTool;
            this.barLargeButtonItemTaoBao.Name = StringTable.GetText(47812);
            this.barLargeButtonItemTaoBao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemShopTool_ItemClick);
            // 
            // barLargeButtonItemNotice
            // 
            this.barLargeButtonItemNotice.Caption = StringTable.GetText(47864);
            this.barLargeButtonItemNotice.Id = 80;
            this.barLargeButtonItemNotice.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.NoticeTool;
            this.barLargeButtonItemNotice.Name = StringTable.GetText(47876);
            this.barLargeButtonItemNotice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemTaoBao_ItemClick);
            // 
            // barLargeButtonItemContact
            // 
            this.barLargeButtonItemContact.Caption = StringTable.GetText(47918);
            this.barLargeButtonItemContact.Id = 72;
            this.barLargeButtonItemContact.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ImgDealTool;
            this.barLargeButtonItemContact.MinSize = new System.Drawing.Size(60, 60);
            this.barLargeButtonItemContact.Name = StringTable.GetText(47934);
            this.barLargeButtonItemContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemPin_ItemClick);
            // 
            // barLargeButtonItemImg
            // 
            this.barLargeButtonItemImg.Caption = StringTable.GetText(47962);
            this.barLargeButtonItemImg.Id = 78;
            this.barLargeButtonItemImg.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ImgTool;
            this.barLargeButtonItemImg.Name = StringTable.GetText(47978);
            this.barLargeButtonItemImg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemImgDeal_ItemClick);
            // 
            // barLargeButtonItemShopSet
            // 
            this.barLargeButtonItemShopSet.Caption = StringTable.GetText(48006);
            this.barLargeButtonItemShopSet.Description = StringTable.GetText(48022);
            this.barLargeButtonItemShopSet.Id = 0;
            this.barLargeButtonItemShopSet.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ShopSet;
            this.barLargeButtonItemShopSet.MinSize = new System.Drawing.Size(60, 60);
            this.barLargeButtonItemShopSet.Name = StringTable.GetText(48062);
            toolTipTitleItem2.Text = StringTable.GetText(48088);
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.barLargeButtonItemShopSet.SuperTip = superToolTip2;
            this.barLargeButtonItemShopSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemSetShopTop_ItemClick);
            // 
            // barLargeButtonItemProduct
            // 
            this.barLargeButtonItemProduct.Caption = StringTable.GetText(48148);
            this.barLargeButtonItemProduct.Id = 74;
            this.barLargeButtonItemProduct.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ProductLink;
            this.barLargeButtonItemProduct.Name = StringTable.GetText(48164);
            this.barLargeButtonItemProduct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemProductLink_ItemClick);
            // 
            // barLargeButtonItemPin
            // 
            this.barLargeButtonItemPin.Caption = StringTable.GetText(48206);
            this.barLargeButtonItemPin.Id = 76;
            this.barLargeButtonItemPin.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.PinLink;
            this.barLargeButtonItemPin.Name = StringTable.GetText(48220);
            this.barLargeButtonItemPin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemPinLink_ItemClick);
            // 
            // barLargeButtonItemService
            // 
            this.barLargeButtonItemService.Caption = StringTable.GetText(48262);
            this.barLargeButtonItemService.Id = 79;
            this.barLargeButtonItemService.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ServiceLink;
            this.barLargeButtonItemService.Name = StringTable.GetText(48274);
            this.barLargeButtonItemService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemService_ItemClick);
            // 
            // bar3
            // 
            this.bar3.Appearance.Image = Renrafen.ToolBox.Business.Properties.Resources.Message;
            this.bar3.Appearance.Options.UseImage = true;
            this.bar3.BarName = StringTable.GetText(48316);
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barItemVersion),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barTimer, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = StringTable.GetText(48316);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Caption = StringTable.GetText(48340);
            this.barStaticItem1.Id = 3;
            this.barStaticItem1.Name = StringTable.GetText(48364);
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemAliyunServer_ItemClick);
            // 
            // barItemVersion
            // 
            this.barItemVersion.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barItemVersion.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barItemVersion.Id = 8;
            this.barItemVersion.Name = StringTable.GetText(48396);
            this.barItemVersion.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barItemVersion.Width = 600;
            // 
            // barTimer
            // 
            this.barTimer.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barTimer.Id = 4;
            this.barTimer.Name = StringTable.GetText(48428);
            this.barTimer.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetText(46176))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, StringTable.GetText(48460));
            this.imageList1.Images.SetKeyName(1, StringTable.GetText(48500));
            this.imageList1.Images.SetKeyName(2, StringTable.GetText(48530));
            this.imageList1.Images.SetKeyName(3, StringTable.GetText(48560));
            this.imageList1.Images.SetKeyName(4, StringTable.GetText(48588));
            this.imageList1.Images.SetKeyName(5, StringTable.GetText(48622));
            this.imageList1.Images.SetKeyName(6, StringTable.GetText(48664));
            this.imageList1.Images.SetKeyName(7, StringTable.GetText(48724));
            this.imageList1.Images.SetKeyName(8, StringTable.GetText(48750));
            this.imageList1.Images.SetKeyName(9, StringTable.GetText(48774));
            this.imageList1.Images.SetKeyName(10, StringTable.GetText(48792));
            this.imageList1.Images.SetKeyName(11, StringTable.GetText(48820));
            this.imageList1.Images.SetKeyName(12, StringTable.GetText(48850));
            this.imageList1.Images.SetKeyName(13, StringTable.GetText(48878));
            this.imageList1.Images.SetKeyName(14, StringTable.GetText(48908));
            this.imageList1.Images.SetKeyName(15, StringTable.GetText(48934));
            this.imageList1.Images.SetKeyName(16, StringTable.GetText(48958));
            this.imageList1.Images.SetKeyName(17, StringTable.GetText(48992));
            this.imageList1.Images.SetKeyName(18, StringTable.GetText(49032));
            this.imageList1.Images.SetKeyName(19, StringTable.GetText(49068));
            this.imageList1.Images.SetKeyName(20, StringTable.GetText(49102));
            this.imageList1.Images.SetKeyName(21, StringTable.GetText(49128));
            this.imageList1.Images.SetKeyName(22, StringTable.GetText(49154));
            this.imageList1.Images.SetKeyName(23, StringTable.GetText(49180));
            this.imageList1.Images.SetKeyName(24, StringTable.GetText(49208));
            this.imageList1.Images.SetKeyName(25, StringTable.GetText(49234));
            this.imageList1.Images.SetKeyName(26, StringTable.GetText(49260));
            this.imageList1.Images.SetKeyName(27, StringTable.GetText(49278));
            this.imageList1.Images.SetKeyName(28, StringTable.GetText(49296));
            this.imageList1.Images.SetKeyName(29, StringTable.GetText(49314));
            this.imageList1.Images.SetKeyName(30, StringTable.GetText(49344));
            this.imageList1.Images.SetKeyName(31, StringTable.GetText(49374));
            this.imageList1.Images.SetKeyName(32, StringTable.GetText(49278));
            // 
            // barLargeButtonItemAbout
            // 
            this.barLargeButtonItemAbout.Caption = StringTable.GetText(17638);
            this.barLargeButtonItemAbout.Id = 2;
            this.barLargeButtonItemAbout.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ShopSet;
            this.barLargeButtonItemAbout.MinSize = new System.Drawing.Size(5, 60);
            this.barLargeButtonItemAbout.Name = StringTable.GetText(49402);
            this.barLargeButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShopSetBill_ItemClick);
            // 
            // barLargeButtonHelp
            // 
            this.barLargeButtonHelp.ActAsDropDown = true;
            this.barLargeButtonHelp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barLargeButtonHelp.Caption = StringTable.GetText(49434);
            this.barLargeButtonHelp.Id = 12;
            this.barLargeButtonHelp.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.商品管理;
            this.barLargeButtonHelp.MinSize = new System.Drawing.Size(60, 60);
            this.barLargeButtonHelp.Name = StringTable.GetText(49442);
            // 
            // barButtonItemShopSet
            // 
            this.barButtonItemShopSet.Caption = StringTable.GetText(29956);
            this.barButtonItemShopSet.Id = 13;
            this.barButtonItemShopSet.Name = StringTable.GetText(49464);
            this.barButtonItemShopSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.skin_ItemClick);
            // 
            // barButtonItemSetShopUser
            // 
            this.barButtonItemSetShopUser.Caption = StringTable.GetText(49488);
            this.barButtonItemSetShopUser.Id = 14;
            this.barButtonItemSetShopUser.Name = StringTable.GetText(49500);
            this.barButtonItemSetShopUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.skin0_ItemClick);
            // 
            // barBtnHelp
            // 
            this.barBtnHelp.Caption = StringTable.GetText(49538);
            this.barBtnHelp.Id = 15;
            this.barBtnHelp.Name = StringTable.GetText(49550);
            this.barBtnHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChangePwd_ItemClick_1);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = StringTable.GetText(49574);
            this.barStaticItem2.Enabled = false;
            this.barStaticItem2.Id = 16;
            this.barStaticItem2.Name = StringTable.GetText(49596);
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItemLogOff
            // 
            this.barButtonItemLogOff.Caption = StringTable.GetText(49628);
            this.barButtonItemLogOff.Id = 17;
            this.barButtonItemLogOff.Name = StringTable.GetText(49642);
            this.barButtonItemLogOff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAsk_ItemClick_1);
            // 
            // barColor
            // 
            this.barColor.Caption = StringTable.GetText(49676);
            this.barColor.Id = 18;
            this.barColor.Name = StringTable.GetText(49688);
            this.barColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnHelp_ItemClick_1);
            // 
            // barSite
            // 
            this.barSite.Caption = StringTable.GetText(49714);
            this.barSite.Id = 19;
            this.barSite.Name = StringTable.GetText(49722);
            this.barSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbout_ItemClick_1);
            // 
            // barSubFunAndHelp
            // 
            this.barSubFunAndHelp.Caption = StringTable.GetText(49750);
            this.barSubFunAndHelp.Id = 20;
            this.barSubFunAndHelp.ImageIndex = 16;
            this.barSubFunAndHelp.Name = StringTable.GetText(49762);
            // 
            // barButtonContact
            // 
            this.barButtonContact.Caption = StringTable.GetText(49806);
            this.barButtonContact.Id = 70;
            this.barButtonContact.Name = StringTable.GetText(49806);
            // 
            // barButtonItemDeal
            // 
            this.barButtonItemDeal.Caption = StringTable.GetText(49838);
            this.barButtonItemDeal.Id = 71;
            this.barButtonItemDeal.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.ShopSet;
            this.barButtonItemDeal.Name = StringTable.GetText(49850);
            // 
            // barLargeButtonItemAlibaba
            // 
            this.barLargeButtonItemAlibaba.Caption = StringTable.GetText(49882);
            this.barLargeButtonItemAlibaba.Id = 77;
            this.barLargeButtonItemAlibaba.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.AlibabaLink;
            this.barLargeButtonItemAlibaba.Name = StringTable.GetText(49894);
            this.barLargeButtonItemAlibaba.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItemAlibaba_ItemClick);
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Name = StringTable.GetText(49936);
            this.repositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // bar1
            // 
            this.bar1.Appearance.Options.UseImage = true;
            this.bar1.BarName = StringTable.GetText(48316);
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barTimer, "", true, true, true, 0, (System.Drawing.Image)null, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = StringTable.GetText(48316);
            // 
            // xtraTabControlTools
            // 
            this.xtraTabControlTools.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControlTools.ContextMenuStrip = this.cmsTabHeaderMenu;
            this.xtraTabControlTools.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControlTools.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Close | DevExpress.XtraTab.TabButtons.Default)));
            this.xtraTabControlTools.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
            this.xtraTabControlTools.Location = new System.Drawing.Point(0, 30);
            this.xtraTabControlTools.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.xtraTabControlTools.Name = StringTable.GetText(49994);
            this.xtraTabControlTools.Size = new System.Drawing.Size(1114, 564);
            this.xtraTabControlTools.TabIndex = 6;
            this.xtraTabControlTools.Text = StringTable.GetText(50018);
            this.xtraTabControlTools.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtraTabControlTools_MouseDoubleClick);
            this.xtraTabControlTools.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtraTabControlTools_MouseDown);
            this.xtraTabControlTools.CloseButtonClick += new System.EventHandler(this.CloseAllPage);
            // 
            // cmsTabHeaderMenu
            // 
            this.cmsTabHeaderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.客户关闭ToolStripMenuItem});
            this.cmsTabHeaderMenu.Name = StringTable.GetText(50052);
            this.cmsTabHeaderMenu.Size = new System.Drawing.Size(101, 26);
            this.cmsTabHeaderMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 客户关闭ToolStripMenuItem
            // 
            this.客户关闭ToolStripMenuItem.Name = StringTable.GetText(50100);
            this.客户关闭ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.客户关闭ToolStripMenuItem.Text = StringTable.GetText(14110);
            this.客户关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // ctlHeader
            // 
            this.ctlHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ctlHeader.Controls.Add(this.activeMsgView);
            this.ctlHeader.Controls.Add(this.xtraTabControlTools);
            this.ctlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlHeader.Location = new System.Drawing.Point(0, 64);
            this.ctlHeader.Name = StringTable.GetText(50132);
            this.ctlHeader.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.ctlHeader.Size = new System.Drawing.Size(1114, 594);
            this.ctlHeader.TabIndex = 7;
            // 
            // activeMsgView
            // 
            this.activeMsgView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.activeMsgView.AutoSize = true;
            this.activeMsgView.BackColor = System.Drawing.Color.FromArgb(255, 255, 245);
            this.activeMsgView.Location = new System.Drawing.Point(0, 0);
            this.activeMsgView.Name = StringTable.GetText(50148);
            this.activeMsgView.Size = new System.Drawing.Size(1114, 29);
            this.activeMsgView.TabIndex = 7;
            // 
            // simpleButtonSetShopTop
            // 
            this.simpleButtonSetShopTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonSetShopTop.Location = new System.Drawing.Point(270, 9);
            this.simpleButtonSetShopTop.Name = StringTable.GetText(50188);
            this.simpleButtonSetShopTop.Size = new System.Drawing.Size(51, 20);
            this.simpleButtonSetShopTop.TabIndex = 20;
            this.simpleButtonSetShopTop.Text = StringTable.GetText(50214);
            this.simpleButtonSetShopTop.Visible = false;
            this.simpleButtonSetShopTop.Click += new System.EventHandler(this.barButtonItem1_ItemClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BackgroundImage = Renrafen.ToolBox.Business.Properties.Resources.HeaderBackground;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.pictureBoxImgRight);
            this.panelControl2.Controls.Add(this.pictureBoxImglogo);
            this.panelControl2.Controls.Add(this.btnTogetActive);
            this.panelControl2.Controls.Add(this.simpleButtonJRiZhi);
            this.panelControl2.Controls.Add(this.barLargeButtonItemSetMini);
            this.panelControl2.Controls.Add(this.simpleButtonSetShopTop);
            this.panelControl2.Controls.Add(this.labelCopyRight);
            this.panelControl2.Controls.Add(this.btHelp);
            this.panelControl2.Location = new System.Drawing.Point(558, 0);
            this.panelControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.Name = StringTable.GetText(50222);
            this.panelControl2.Size = new System.Drawing.Size(556, 64);
            this.panelControl2.TabIndex = 5;
            this.panelControl2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl2_Paint);
            // 
            // pictureBoxImgRight
            // 
            this.pictureBoxImgRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxImgRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxImgRight.Image = Renrafen.ToolBox.Business.Properties.Resources.DefaultLogo;
            this.pictureBoxImgRight.Location = new System.Drawing.Point(190, 7);
            this.pictureBoxImgRight.Name = StringTable.GetText(12080);
            this.pictureBoxImgRight.Size = new System.Drawing.Size(150, 50);
            this.pictureBoxImgRight.TabIndex = 40;
            this.pictureBoxImgRight.TabStop = false;
            this.pictureBoxImgRight.Click += new System.EventHandler(this.barLargeButtonItemFrame_ItemClick);
            // 
            // pictureBoxImglogo
            // 
            this.pictureBoxImglogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxImglogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxImglogo.Image = Renrafen.ToolBox.Business.Properties.Resources.DefaultLogo;
            this.pictureBoxImglogo.Location = new System.Drawing.Point(26, 7);
            this.pictureBoxImglogo.Name = StringTable.GetText(50254);
            this.pictureBoxImglogo.Size = new System.Drawing.Size(150, 50);
            this.pictureBoxImglogo.TabIndex = 39;
            this.pictureBoxImglogo.TabStop = false;
            this.pictureBoxImglogo.Click += new System.EventHandler(this.barLargeButtonItemImg_ItemClick);
            // 
            // btnTogetActive
            // 
            this.btnTogetActive.AllowFocus = false;
            this.btnTogetActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTogetActive.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnTogetActive.Appearance.Options.UseBackColor = true;
            this.btnTogetActive.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnTogetActive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTogetActive.Image = Renrafen.ToolBox.Business.Properties.Resources.Message;
            this.btnTogetActive.Location = new System.Drawing.Point(485, 6);
            this.btnTogetActive.Name = StringTable.GetText(50276);
            this.btnTogetActive.Size = new System.Drawing.Size(68, 23);
            this.btnTogetActive.TabIndex = 38;
            this.btnTogetActive.Text = StringTable.GetText(50292);
            this.btnTogetActive.Click += new System.EventHandler(this.barButtonItemViewMsg_ItemClick_1);
            // 
            // simpleButtonJRiZhi
            // 
            this.simpleButtonJRiZhi.AllowFocus = false;
            this.simpleButtonJRiZhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonJRiZhi.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.simpleButtonJRiZhi.Appearance.Options.UseBackColor = true;
            this.simpleButtonJRiZhi.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.simpleButtonJRiZhi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.simpleButtonJRiZhi.Image = Renrafen.ToolBox.Business.Properties.Resources.日志;
            this.simpleButtonJRiZhi.Location = new System.Drawing.Point(424, 6);
            this.simpleButtonJRiZhi.Name = StringTable.GetText(50300);
            this.simpleButtonJRiZhi.Size = new System.Drawing.Size(68, 23);
            this.simpleButtonJRiZhi.TabIndex = 33;
            this.simpleButtonJRiZhi.Text = StringTable.GetText(50330);
            this.simpleButtonJRiZhi.Click += new System.EventHandler(this.barButtonItemFeedBack_ItemClick);
            // 
            // barLargeButtonItemSetMini
            // 
            this.barLargeButtonItemSetMini.AllowFocus = false;
            this.barLargeButtonItemSetMini.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.barLargeButtonItemSetMini.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.barLargeButtonItemSetMini.Appearance.Options.UseBackColor = true;
            this.barLargeButtonItemSetMini.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.barLargeButtonItemSetMini.Cursor = System.Windows.Forms.Cursors.Hand;
            this.barLargeButtonItemSetMini.DropDownControl = this.barLargePopupMenuSet;
            this.barLargeButtonItemSetMini.Image = Renrafen.ToolBox.Business.Properties.Resources.Settings;
            this.barLargeButtonItemSetMini.Location = new System.Drawing.Point(368, 7);
            this.barLargeButtonItemSetMini.Name = StringTable.GetText(50338);
            this.barLargeButtonItemSetMini.ShowArrowButton = false;
            this.barLargeButtonItemSetMini.Size = new System.Drawing.Size(68, 23);
            this.barLargeButtonItemSetMini.TabIndex = 36;
            this.barLargeButtonItemSetMini.Text = StringTable.GetText(30108);
            // 
            // barLargePopupMenuSet
            // 
            this.barLargePopupMenuSet.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShopSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSetShopUser),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barBtnHelp, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLogOff),
            new DevExpress.XtraBars.LinkPersistInfo(this.barColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSite)});
            this.barLargePopupMenuSet.Manager = this.barManager1;
            this.barLargePopupMenuSet.Name = StringTable.GetText(50364);
            // 
            // labelCopyRight
            // 
            this.labelCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCopyRight.AutoSize = true;
            this.labelCopyRight.ForeColor = System.Drawing.Color.Black;
            this.labelCopyRight.Location = new System.Drawing.Point(365, 39);
            this.labelCopyRight.Name = StringTable.GetText(370);
            this.labelCopyRight.Size = new System.Drawing.Size(115, 14);
            this.labelCopyRight.TabIndex = 32;
            this.labelCopyRight.Text = StringTable.GetText(50398);
            // 
            // btHelp
            // 
            this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btHelp.AutoSize = true;
            this.btHelp.Location = new System.Drawing.Point(483, 39);
            this.btHelp.Name = StringTable.GetText(50420);
            this.btHelp.Size = new System.Drawing.Size(55, 14);
            this.btHelp.TabIndex = 31;
            this.btHelp.TabStop = true;
            this.btHelp.Text = StringTable.GetText(50442);
            this.btHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnLinkToRenrafen_LinkClicked);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // barLargeButtonItemPin2
            // 
            this.barLargeButtonItemPin2.Caption = StringTable.GetText(48206);
            this.barLargeButtonItemPin2.Id = 76;
            this.barLargeButtonItemPin2.LargeGlyph = Renrafen.ToolBox.Business.Properties.Resources.PinLink;
            this.barLargeButtonItemPin2.Name = StringTable.GetText(50454);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 681);
            this.Controls.Add(this.ctlHeader);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetText(5016))));
            this.MinimumSize = new System.Drawing.Size(1130, 720);
            this.Name = StringTable.GetText(50496);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetText(11944);
            this.Load += new System.EventHandler(this.LinkHelp_Click);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.notifyIconMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlTools)).EndInit();
            this.cmsTabHeaderMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlHeader)).EndInit();
            this.ctlHeader.ResumeLayout(false);
            this.ctlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImgRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImglogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barLargePopupMenuSet)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
