using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ViewUseDialog;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using static Renrafen.ToolBox.Tool.ToolServer;

namespace Renrafen.ToolBox.Business.View
{
    public class SelectStartupFileView : DevExpress.XtraEditors.XtraForm, IViewUseDialog, IViewBase
    {
        private string _startupFile;
        private bool _needSetupOnline;

        private string _exeName;
        private string _toolName;
        private string _toolCode;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SelectStartupFileView()
        {
            _startupFile = string.Empty;
            _needSetupOnline = false;
            _exeName = string.Empty;
            _toolName = string.Empty;
            _toolCode = string.Empty;
            components = null;

            InitializeComponent();
        }

        /// <summary>
        /// 防止窗体激活后一直位于最前端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectStartupFileView_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        /// <summary>
        /// 选择文件按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChooseFile_Click(object sender, EventArgs e)
        {
            ChooseFile();
            if (!string.IsNullOrEmpty(_startupFile))
            {
                this.Close();
            }
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void ChooseFile()
        {
            var file = new OpenFileDialog();
            file.FileName = _exeName;
            file.Title = "打开文件...";
            file.Filter = "执行文件(*.exe)|*.exe|所有类型(*.*)|*.*";
            file.ValidateNames = true;
            file.CheckFileExists = true;
            file.CheckPathExists = true;
            try
            {
                if (file.ShowDialog() == DialogResult.OK)
                {
                    string tempName = Path.GetFileName(file.FileName);
                    if (_exeName.Equals(tempName, StringComparison.OrdinalIgnoreCase))
                    {
                        _startupFile = file.FileName;
                        Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("userSetting", "Tool.StartupFile", _toolCode, _startupFile);
                    }
                    else
                    {
                        XtraMessageBox.Show(_toolName + "的可执行文件必须为" + _exeName + " ，请重新选择可执行文件。");
                        ChooseFile();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 在线配置工具按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetupOnline_Click(object sender, EventArgs e)
        {
            _needSetupOnline = true;
            this.Close();
        }

        public void ShowViewUseDialog(string toolCode, string toolName, string exeName, bool canSetupOnline, out bool needSetupOnline, out string startupFile)
        {
            this.Text = toolName + " - 需要选择可执行文件";

            lblText1.Text = "《" + toolName + "》需要在线配置才能使用。";

            btnChooseFile.Left = lblText1.Left + lblText1.Width + 15;//根据文字长度自动调整按钮位置

            lblText2.Text = "您也可以手动选择本地已存在的《" + toolName + "》执行文件。";

            btnSetupOnline.Left = lblText2.Left + lblText2.Width + 15;//根据文字长度自动调整按钮位置
            lblText3.Text = "  * 执行文件名必须为：" + exeName;

            if (canSetupOnline)
            {
                this.lblText2.Visible = true;
                this.btnSetupOnline.Visible = true;
                this.pictureBox2.Visible = true;

                this.lblText4.Visible = false;
                this.txtStartupFile.Visible = false;
            }
            else
            {
                //不可在线配置的，只允许选择可执行文件
                this.lblText2.Visible = false;
                this.btnSetupOnline.Visible = false;
                this.pictureBox2.Visible = false;

                var temp = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("userSetting", "Tool.StartupFile", toolCode, string.Empty);
                if (!string.IsNullOrEmpty(temp))
                {
                    this.lblText4.Visible = true;
                    this.txtStartupFile.Visible = true;
                    this.txtStartupFile.Text = temp;
                }
                else
                {
                    this.lblText4.Visible = false;
                    this.txtStartupFile.Visible = false;
                }
            }


            _exeName = exeName;
            _toolName = toolName;
            _toolCode = toolCode;

            needSetupOnline = false;
            startupFile = string.Empty;

            this.TopMost = true;
            this.ShowDialog();
            this.TopMost = false;

            needSetupOnline = this._needSetupOnline;
            startupFile = this._startupFile;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectStartupFileView));
            this.lblText1 = new DevExpress.XtraEditors.LabelControl();
            this.btnChooseFile = new DevExpress.XtraEditors.SimpleButton();
            this.lblText2 = new DevExpress.XtraEditors.LabelControl();
            this.btnSetupOnline = new DevExpress.XtraEditors.SimpleButton();
            this.lblText3 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtStartupFile = new System.Windows.Forms.TextBox();
            this.lblText4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText1
            // 
            this.lblText1.Location = new System.Drawing.Point(52, 39);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(144, 14);
            this.lblText1.TabIndex = 1;
            this.lblText1.Text = "请选择本地的执行文件。";
            // 
            // btnChooseFile
            // 
            this.btnChooseFile.Location = new System.Drawing.Point(202, 32);
            this.btnChooseFile.Name = "btnChooseFile";
            this.btnChooseFile.Size = new System.Drawing.Size(84, 27);
            this.btnChooseFile.TabIndex = 5;
            this.btnChooseFile.Text = "选择文件";
            this.btnChooseFile.Click += new System.EventHandler(this.BtnChooseFile_Click);
            // 
            // lblText2
            // 
            this.lblText2.Location = new System.Drawing.Point(52, 120);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(144, 14);
            this.lblText2.TabIndex = 6;
            this.lblText2.Text = "也可以在线配置工具。";
            // 
            // btnSetupOnline
            // 
            this.btnSetupOnline.Location = new System.Drawing.Point(202, 115);
            this.btnSetupOnline.Name = "btnSetupOnline";
            this.btnSetupOnline.Size = new System.Drawing.Size(84, 25);
            this.btnSetupOnline.TabIndex = 7;
            this.btnSetupOnline.Text = "在线配置";
            this.btnSetupOnline.Click += new System.EventHandler(this.btnSetupOnline_Click);
            // 
            // lblText3
            // 
            this.lblText3.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblText3.Appearance.Options.UseForeColor = true;
            this.lblText3.Location = new System.Drawing.Point(52, 65);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(258, 14);
            this.lblText3.TabIndex = 8;
            this.lblText3.Text = "  * 执行文件名必须为：";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Renrafen.ToolBox.Business.Properties.Resources.SetupOnline;
            this.pictureBox2.Location = new System.Drawing.Point(14, 110);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.TabIndex = 10;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Renrafen.ToolBox.Business.Properties.Resources.ChooseFile;
            this.pictureBox1.Location = new System.Drawing.Point(14, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // txtStartupFile
            // 
            this.txtStartupFile.Location = new System.Drawing.Point(14, 120);
            this.txtStartupFile.Multiline = true;
            this.txtStartupFile.Name = "txtStartupFile";
            this.txtStartupFile.ReadOnly = true;
            this.txtStartupFile.Size = new System.Drawing.Size(298, 61);
            this.txtStartupFile.TabIndex = 11;
            this.txtStartupFile.Visible = false;
            // 
            // lblText4
            // 
            this.lblText4.AutoSize = true;
            this.lblText4.Location = new System.Drawing.Point(12, 103);
            this.lblText4.Name = "lblText4";
            this.lblText4.Size = new System.Drawing.Size(79, 14);
            this.lblText4.TabIndex = 12;
            this.lblText4.Text = "当前执行文件：";
            this.lblText4.Visible = false;
            // 
            // SelectStartupFileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 196);
            this.Controls.Add(this.lblText4);
            this.Controls.Add(this.txtStartupFile);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblText3);
            this.Controls.Add(this.btnSetupOnline);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.btnChooseFile);
            this.Controls.Add(this.lblText1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectStartupFileView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择可执行文件";
            this.Load += new System.EventHandler(this.SelectStartupFileView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl lblText1;
        private DevExpress.XtraEditors.SimpleButton btnChooseFile;
        private DevExpress.XtraEditors.LabelControl lblText2;
        private DevExpress.XtraEditors.SimpleButton btnSetupOnline;
        private DevExpress.XtraEditors.LabelControl lblText3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TextBox txtStartupFile;
        private System.Windows.Forms.Label lblText4;

        #endregion
    }


}
