using DevExpress.XtraEditors;
using Entities;
using DownloadSettings;
using OptionsUI;
using ShopSavePresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Business.View.SetUcl;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using StringResources;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ToolSetView;
using UseDialogModels;
using ViewModels;

namespace UseDialogs
{
    internal class UseDialog2
        : XtraForm,
            IToolSetView,
            IViewBase
    {
        private ViewContext mSetInfo;
        private ReportOptionsPanel mExitUcl;
        private PicSetUcl mPicUcl;
        private IContainer components;

        #region 初始化

        public UseDialog2()
        {
            mSetInfo = null;
            mExitUcl = null;
            mPicUcl = null;
            components = null;
            InitializeComponent();

            // 使用通用的默认程序图标
            base.Icon = ToolServer.ToolBoxIcon;
        }
        #endregion

        #region 初始化控件

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls(ViewContext mModeInfo)
        {
            grControls.Controls.Clear();

            ReportOptionsPanel exitUcl = new ReportOptionsPanel();
            exitUcl.Dock = DockStyle.Fill;
            exitUcl.Tag = StringTable.s3p17td4mM(29956);
            grControls.Controls.Add(exitUcl);

            mExitUcl = exitUcl;

            if (mModeInfo == null) return;

            if (mModeInfo.ExitApp != null)
            {
                exitUcl.Mode = mModeInfo.ExitApp.GetSelectOpeWhenExit();
                exitUcl.HideDetails = mModeInfo.ExitApp.GetNoRemindNextTimeWhenExit();
            }
            if (mModeInfo.BackData != null)
            {
                exitUcl.HiddenOption = mModeInfo.BackData.IsActive;
                exitUcl.Limit = mModeInfo.BackData.Priority;
            }

            PicSetUcl picUcl = new PicSetUcl();
            picUcl.Dock = DockStyle.Fill;
            picUcl.Tag = StringTable.s3p17td4mM(29968);

            if (mModeInfo.GetOwner() != null)
            {
                picUcl.KeepHighQuality = mModeInfo.GetOwner().KeepHighQuality;
                picUcl.DownloadSeepUp = mModeInfo.GetOwner().DownloadSeepUp;
                picUcl.SaveInOneDirectory = mModeInfo.GetOwner().SaveInOneDirectory;
            }

            grControls.Controls.Add(picUcl);

            mPicUcl = picUcl;

            ShowControl(StringTable.s3p17td4mM(29956));
        }
        /// <summary>
        /// 显示相应的面板
        /// </summary>
        /// <param name="mStrTag"></param>
        private void ShowControl(string mStrTag)
        {
            foreach (UserControl mUclTemp in grControls.Controls)
            {
                if (
                    DataConvert.ToString(mUclTemp.Tag)
                    == mStrTag
                )
                {
                    mUclTemp.Show();
                }
                else
                {
                    mUclTemp.Hide();
                }
            }
        }

        #endregion 初始化控件

        #region 事件

        /// <summary>
        /// 选择项变化
        /// </summary>
        /// <param name="mSender"></param>
        /// <param name="mEventArg"></param>
        private void OnTlsModuleSelectChange(object mSender, EventArgs mEventArg)
        {
            ShowControl(GetSelectNodeTag());
        }
        /// <summary>
        /// 选中节点变动
        /// </summary>
        /// <param name="mSender"></param>
        /// <param name="mEventArg"></param>
        private void OnTlsModuleAfterSelect(object mSender, TreeViewEventArgs mEventArg)
        {
        }

        #endregion 事件

        #region 方法

        /// <summary>
        /// 显示，使用模式
        /// </summary>
        public void ShowUseDialog(ViewContext mModeInfo)
        {
            mSetInfo = mModeInfo;

            InitControls(mModeInfo);

            ShowDialog();
        }
        /// <summary>
        /// 对应的Presenter
        /// </summary>
        public IShopSavePresenter Presenter { get; set; }

        #endregion 方法

        private void OnBtnCancelClick(object mSender, EventArgs mEventArg)
        {
            Close();
        }

        private void OnBtnConfirmClick(object mSender, EventArgs mEventArg)
        {
            Presenter.OnSave(GetAttribute());
            Close();
        }

        private string GetSelectNodeTag()
        {
            if (tlsModule.Selection != null && tlsModule.Selection.Count > 0)
            {
                return tlsModule.Selection[0].GetDisplayText(StringTable.s3p17td4mM(29984));
            }

            return string.Empty;
        }
        
        /// <summary>
        /// 获取设置信息
        /// </summary>
        /// <returns></returns>
        private ViewContext GetAttribute()
        {
            if (mSetInfo == null)
            {
                mSetInfo = new ViewContext();
            }
            string mStrTag = GetSelectNodeTag();
            if (mStrTag == StringTable.s3p17td4mM(29956))
            {
                if (mSetInfo.ExitApp == null)
                {
                    mSetInfo.ExitApp = new UseDialogModel();
                }
                if (mSetInfo.BackData == null)
                {
                    mSetInfo.BackData = new OptionEntity();
                }
                if (mExitUcl != null)
                {
                    mSetInfo.ExitApp.SetSelectOpeWhenExit(mExitUcl.Mode);
                    mSetInfo.ExitApp.SetNoRemindNextTimeWhenExit(mExitUcl.HideDetails);
                    mSetInfo.BackData.IsActive = mExitUcl.HiddenOption;
                    mSetInfo.BackData.Priority = mExitUcl.Limit;
                }
            }
            else if (mStrTag == StringTable.s3p17td4mM(29968))
            {
                if (mSetInfo.GetOwner() == null)
                {
                    mSetInfo.SetOwner(new DownloadOptions());
                }
                if (mPicUcl != null)
                {
                    mSetInfo.GetOwner().DownloadSeepUp =
                        mPicUcl.DownloadSeepUp;
                    mSetInfo.GetOwner().KeepHighQuality =
                        mPicUcl.KeepHighQuality;
                    mSetInfo.GetOwner().SaveInOneDirectory =
                        mPicUcl.SaveInOneDirectory;
                }
            }

            return mSetInfo;
        }

        private void OnTlsModuleFocusedNodeChanged(object mSender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs mEventArg)
        {
        }

        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && ((components != null)))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UseDialog2));
            this.pclMain = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.tlsModule = new DevExpress.XtraTreeList.TreeList();
            this.tlcdModuleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riteModuleName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grControls = new DevExpress.XtraEditors.GroupControl();

            ((System.ComponentModel.ISupportInitialize)(this.pclMain)).BeginInit();
            this.pclMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlsModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteModuleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grControls)).BeginInit();
            this.SuspendLayout();
            //
            // pclMain
            //
            this.pclMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pclMain.Controls.Add(this.btnCancel);
            this.pclMain.Controls.Add(this.btnConfirm);
            this.pclMain.Controls.Add(this.tlsModule);
            this.pclMain.Controls.Add(this.grControls);
            this.pclMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pclMain.Location = new System.Drawing.Point(3, 3);
            this.pclMain.Name = "pclMain";
            this.pclMain.Size = new System.Drawing.Size(446, 288);
            this.pclMain.TabIndex = 0;
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(368, 255);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.OnBtnCancelClick);
            //
            // btnConfirm
            //
            this.btnConfirm.Location = new System.Drawing.Point(287, 255);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.OnBtnConfirmClick);
            //
            // tlsModule
            //
            this.tlsModule.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcdModuleName});
            this.tlsModule.Location = new System.Drawing.Point(2, 0);
            this.tlsModule.Name = "tlsModule";
            this.tlsModule.BeginUnboundLoad();
            this.tlsModule.AppendNode(new object[] {
            StringTable.s3p17td4mM(29956)}, -1);
            this.tlsModule.EndUnboundLoad();
            this.tlsModule.OptionsBehavior.Editable = false;
            this.tlsModule.OptionsBehavior.ResizeNodes = false;
            this.tlsModule.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlsModule.OptionsSelection.MultiSelect = true;
            this.tlsModule.OptionsSelection.UseIndicatorForSelection = true;
            this.tlsModule.OptionsView.ShowButtons = false;
            this.tlsModule.OptionsView.ShowColumns = false;
            this.tlsModule.OptionsView.ShowHorzLines = false;
            this.tlsModule.OptionsView.ShowIndicator = false;
            this.tlsModule.OptionsView.ShowRoot = false;
            this.tlsModule.OptionsView.ShowVertLines = false;
            this.tlsModule.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riteModuleName});
            this.tlsModule.Size = new System.Drawing.Size(169, 249);
            this.tlsModule.TabIndex = 0;
            this.tlsModule.SelectionChanged += new System.EventHandler(this.OnTlsModuleSelectChange);
            this.tlsModule.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.OnTlsModuleFocusedNodeChanged);
            //
            // tlcdModuleName
            //
            this.tlcdModuleName.Caption = StringTable.s3p17td4mM(29984);
            this.tlcdModuleName.FieldName = StringTable.s3p17td4mM(29984);
            this.tlcdModuleName.Name = StringTable.s3p17td4mM(29984);
            this.tlcdModuleName.Visible = true;
            this.tlcdModuleName.VisibleIndex = 0;
            //
            // riteModuleName
            //
            this.riteModuleName.AutoHeight = false;
            this.riteModuleName.Name = "riteModuleName";
            //
            // grControls
            //
            this.grControls.Location = new System.Drawing.Point(176, 0);
            this.grControls.Name = "grControls";
            this.grControls.Padding = new System.Windows.Forms.Padding(3);
            this.grControls.ShowCaption = false;
            this.grControls.Size = new System.Drawing.Size(267, 249);
            this.grControls.TabIndex = 1;
            //
            // dlgSet
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 294);
            this.Controls.Add(this.pclMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSet";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";

            ((System.ComponentModel.ISupportInitialize)(this.pclMain)).EndInit();
            this.pclMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlsModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteModuleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grControls)).EndInit();
            this.ResumeLayout(false);
        }

        private PanelControl pclMain;
        private DevExpress.XtraTreeList.TreeList tlsModule;
        private GroupControl grControls;
        private SimpleButton btnCancel;
        private SimpleButton btnConfirm;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcdModuleName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteModuleName;
        #endregion
    }
}
