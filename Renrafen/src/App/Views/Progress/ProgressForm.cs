using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Tool;
using App.Views.Progress;
namespace App.Views.Progress {
    /// <summary>
    /// 进度条视图类
    /// </summary>
    internal class ProgressForm : XtraForm, ProgressViews.IProgressView, IViewBase {
        /// <summary>
        /// 组件生成器
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 单项进度条
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        /// <summary>
        /// 任务进度条
        /// </summary>
        private Renrafen.ToolBox.Controls.RenrafenProgressBar renrafenProgressBar;
        /// <summary>
        /// 释放所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 显示控件
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.renrafenProgressBar = new Renrafen.ToolBox.Controls.RenrafenProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.progressBarControl1.Location = new System.Drawing.Point(12, 89);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(332, 23);
            this.progressBarControl1.TabIndex = 7;
            this.progressBarControl1.Visible = false;
            // 
            // renrafenProgressBar
            // 
            this.renrafenProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.renrafenProgressBar.Location = new System.Drawing.Point(0, 9);
            this.renrafenProgressBar.Name = "renrafenProgressBar";
            this.renrafenProgressBar.Size = new System.Drawing.Size(354, 74);
            this.renrafenProgressBar.TabIndex = 6;
            // 
            // ProgressBarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 144);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.renrafenProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBarView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据更新";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressBarView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProgressForm() {
            components = null;
            canClose = false;
            InitializeComponent();
            this.Icon = ToolServer.ToolBoxIcon;
            this.canClose = false;
        }

        #region 视图需实现的方法
        /// <summary>
        /// 进度条Presenter类
        /// </summary>
        private App.ProgressPresenters.IProgressPresenter presenter;

        /// <summary>
        /// 进度条Presenter类
        /// </summary>
        public App.ProgressPresenters.IProgressPresenter Presenter {
            set { this.presenter = value; }
            get { return this.presenter; }
        }

        /// <summary>
        /// 进度条视图初始化方法
        /// </summary>
        /// <param name="task">任务名称</param>
        public void InitialAndShowUseDialog(string task) {
            this.renrafenProgressBar.Initial(task, 100, 0);
            this.ShowDialog();
        }

        /// <summary>
        /// 显示当前进度
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="TaskIndex"></param>
        /// <param name="TaskCount"></param>
        /// <param name="idMaxValue"></param>
        /// <param name="idPositionValue"></param>
        public void SetCurProgressInfo(string taskName, int TaskIndex, int TaskCount,
        int idMaxValue, int idPositionValue, string message) {
            this.renrafenProgressBar.SetCurrentProgress(TaskIndex, TaskCount, taskName, message);

            this.progressBarControl1.Properties.Maximum = idMaxValue;

            if (idPositionValue >= this.progressBarControl1.Properties.Maximum) {
                this.progressBarControl1.Position = this.progressBarControl1.Properties.Maximum;
            } else if (idPositionValue <= this.progressBarControl1.Properties.Minimum) {
                this.progressBarControl1.Position = this.progressBarControl1.Properties.Minimum;
            } else {
                this.progressBarControl1.Position = idPositionValue;
            }

            if (this.progressBarControl1.Position > 10 && this.progressBarControl1.Position != this.progressBarControl1.Properties.Maximum) {
                this.progressBarControl1.Visible = true;
            } else {
                this.progressBarControl1.Visible = false;
            }
        }

        /// <summary>
        /// 关闭视图
        /// </summary>
        public void CloseView() {
            this.canClose = true;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 是否拥有响应关闭的能力，如果外界关闭，直接关闭
        /// </summary>
        private bool canClose = false;
        /// <summary>
        /// 关闭事件，需提示是否需要完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressBarView_FormClosing(object sender, FormClosingEventArgs e) {
            if (!this.canClose) {
                e.Cancel = true;
                System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("终止数据准备可能会导致系统运行错误！" + Environment.NewLine + "什么时候[完成]准备系统的基础数据？", ToolBoxConst.DefaultTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == System.Windows.Forms.DialogResult.OK) {
                    this.Presenter.OnFinish(true, null);
                }
            }
        }
    }
}
