using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using static Renrafen.ToolBox.Tool.ToolServer;
namespace Renrafen.ToolBox.Business.View.SetUcl
{
    public class PicSetUcl : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.chkKeepHighQuality = new DevExpress.XtraEditors.CheckEdit();
            this.spaceControl = new DevExpress.XtraEditors.LabelControl();
            this.chkSaveInOneDirectory = new DevExpress.XtraEditors.CheckEdit();
            this.chkDownloadSeepUp = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepHighQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveInOneDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDownloadSeepUp.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkKeepHighQuality
            // 
            this.chkKeepHighQuality.Location = new System.Drawing.Point(10, 44);
            this.chkKeepHighQuality.Name = "chkKeepHighQuality";
            this.chkKeepHighQuality.Properties.Caption = "下载原图（建议上传主图、详情页图片选中此选 项以获得高清图）";
            this.chkKeepHighQuality.Size = new System.Drawing.Size(250, 19);
            this.chkKeepHighQuality.TabIndex = 12;
            // 
            // spaceControl
            // 
            this.spaceControl.Location = new System.Drawing.Point(28, 69);
            this.spaceControl.Name = "spaceControl";
            this.spaceControl.Size = new System.Drawing.Size(214, 14);
            this.spaceControl.TabIndex = 13;
            this.spaceControl.Text = " 　      请确认要上传的原图是高清原图，否则可能上传失败！";
            // 
            // chkSaveInOneDirectory
            // 
            this.chkSaveInOneDirectory.Location = new System.Drawing.Point(10, 97);
            this.chkSaveInOneDirectory.Name = "chkSaveInOneDirectory";
            this.chkSaveInOneDirectory.Properties.Caption = "原图保存统一的文件夹中（勾选后将隐藏原图）";
            this.chkSaveInOneDirectory.Size = new System.Drawing.Size(247, 19);
            this.chkSaveInOneDirectory.TabIndex = 14;
            // 
            // chkDownloadSeepUp
            // 
            this.chkDownloadSeepUp.Location = new System.Drawing.Point(10, 137);
            this.chkDownloadSeepUp.Name = "chkDownloadSeepUp";
            this.chkDownloadSeepUp.Properties.Caption = "以2倍速下载图片（强制原图保存统一的文件夹中）";
            this.chkDownloadSeepUp.Size = new System.Drawing.Size(221, 19);
            this.chkDownloadSeepUp.TabIndex = 16;
            this.chkDownloadSeepUp.Visible = false;
            // 
            // PicSetUcl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDownloadSeepUp);
            this.Controls.Add(this.chkSaveInOneDirectory);
            this.Controls.Add(this.spaceControl);
            this.Controls.Add(this.chkKeepHighQuality);
            this.Name = "PicSetUcl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(260, 285);
            ((System.ComponentModel.ISupportInitialize)(this.chkKeepHighQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveInOneDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDownloadSeepUp.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CheckEdit chkKeepHighQuality;
        private LabelControl spaceControl;
        private CheckEdit chkSaveInOneDirectory;
        private CheckEdit chkDownloadSeepUp;

        #endregion

        public PicSetUcl()
        {
            components = null;
            InitializeComponent();
            try
            {
                bool isShow = DataConvert.ToBoolean(Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetSysConfig("common",
                    "module_visible", "visible_downloadSeepUp", "False"));

                this.chkDownloadSeepUp.Visible = isShow;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }

        }

        public bool KeepHighQuality { get { return this.chkKeepHighQuality.Checked; } set { this.chkKeepHighQuality.Checked = value; } }

        public bool SaveInOneDirectory { get { return this.chkSaveInOneDirectory.Checked; } set { this.chkSaveInOneDirectory.Checked = value; } }

        public bool DownloadSeepUp { get { return this.chkDownloadSeepUp.Checked; } set { this.chkDownloadSeepUp.Checked = value; } }
    }
}
