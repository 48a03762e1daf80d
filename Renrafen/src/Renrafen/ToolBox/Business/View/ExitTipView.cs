using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Renrafen.CommonUtil;

using Renrafen.ToolBox.Business;
using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.View
{
    public class ExitTipView : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxTip;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null.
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
            this.pictureBoxTip = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTip)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxTip
            // 
            this.pictureBoxTip.Location = new System.Drawing.Point(6, 8);
            this.pictureBoxTip.Name = "pictureBoxTip";
            this.pictureBoxTip.Size = new System.Drawing.Size(760, 450);
            this.pictureBoxTip.TabIndex = 0;
            this.pictureBoxTip.TabStop = false;
            this.pictureBoxTip.Click += new System.EventHandler(this.pictureBoxTip_Click);
            // 
            // ExitTipView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 470);
            this.Controls.Add(this.pictureBoxTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExitTipView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退出提示";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public ExitTipView()
        {
            InitializeComponent();
            this.Icon = ToolServer.ToolBoxIcon;
            // Must follow InitializeComponent, which creates pictureBoxTip; the relative path
            // resolves against the current working directory, not the executable's folder.
            this.pictureBoxTip.ImageLocation = @"other\exitTip.jpg";
        }

        /// <summary>
        /// A click anywhere on the tip image opens the help page.
        /// </summary>
        void pictureBoxTip_Click(object sender, EventArgs e)
        {
            string url = "http://help.example/exit-tip";
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }


    }
}
