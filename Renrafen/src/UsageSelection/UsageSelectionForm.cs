using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using UseDialogModels;
using App.UseDialogHost;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace UsageSelection {
    internal class UsageSelectionForm : XtraForm, IUseDialogHostView, IViewBase {
        #region Protected Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool e) {
            if (e && components != null) {
                components.Dispose();
            }
            base.Dispose(e);
        }

        #endregion Protected Methods

        #region Private Fields

        private IContainer components;
        private CheckEdit 是否启用试用CheckEdit;
        private SimpleButton 保存SimpleButton;
        private SimpleButton 取消SimpleButton;
        private RadioGroup 启用类型RadioGroup;
        private LabelControl labelControl1;

        #endregion Private Fields

        #region Private Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsageSelectionForm));
            this.是否启用试用CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.保存SimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.取消SimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.启用类型RadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.是否启用试用CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.启用类型RadioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // 是否启用试用CheckEdit
            //
            this.是否启用试用CheckEdit.Location = new System.Drawing.Point(18, 114);
            this.是否启用试用CheckEdit.Name = "是否启用试用CheckEdit";
            this.是否启用试用CheckEdit.Properties.Caption = "是否启用试用";
            this.是否启用试用CheckEdit.Size = new System.Drawing.Size(96, 19);
            this.是否启用试用CheckEdit.TabIndex = 2;
            //
            // 保存SimpleButton
            //
            this.保存SimpleButton.Location = new System.Drawing.Point(138, 116);
            this.保存SimpleButton.Name = "保存SimpleButton";
            this.保存SimpleButton.Size = new System.Drawing.Size(75, 23);
            this.保存SimpleButton.TabIndex = 3;
            this.保存SimpleButton.Text = "保 存";
            this.保存SimpleButton.Click += new System.EventHandler(this._保存SimpleButton_Click);
            //
            // 取消SimpleButton
            //
            this.取消SimpleButton.Location = new System.Drawing.Point(219, 116);
            this.取消SimpleButton.Name = "取消SimpleButton";
            this.取消SimpleButton.Size = new System.Drawing.Size(75, 23);
            this.取消SimpleButton.TabIndex = 4;
            this.取消SimpleButton.Text = "取 消";
            this.取消SimpleButton.Click += new System.EventHandler(this._取消SimpleButton_Click);
            //
            // 启用类型RadioGroup
            //
            this.启用类型RadioGroup.EditValue = 1m;
            this.启用类型RadioGroup.Location = new System.Drawing.Point(37, 45);
            this.启用类型RadioGroup.Name = "启用类型RadioGroup";
            this.启用类型RadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.启用类型RadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.启用类型RadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.启用类型RadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1m, "永久启用"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0m, "试用启用")});
            this.启用类型RadioGroup.Size = new System.Drawing.Size(245, 60);
            this.启用类型RadioGroup.TabIndex = 9;
            //
            // labelControl1
            //
            this.labelControl1.Location = new System.Drawing.Point(20, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(126, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "请选择插件运行模式";
            //
            // AUTH_USERLICENSE_EditForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 155);
            this.Controls.Add(this.启用类型RadioGroup);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.取消SimpleButton);
            this.Controls.Add(this.保存SimpleButton);
            this.Controls.Add(this.是否启用试用CheckEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AUTH_USERLICENSE_EditForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "授权使用设置";
            this.Load += new System.EventHandler(this._窗体加载事件);
            ((System.ComponentModel.ISupportInitialize)(this.是否启用试用CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.启用类型RadioGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UsageSelectionForm() { _InitializeComponent();
this.Icon = ToolServer.ToolBoxIcon; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _窗体加载事件(object sender, EventArgs e) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UseDialogModel ShowUseDialog(UseDialogModel epViewEntity) {
            this.启用类型RadioGroup.EditValue = epViewEntity.GetSelectOpeWhenExit();
            int iIndex = this.启用类型RadioGroup.Properties.Items.GetItemIndexByValue((decimal)epViewEntity.GetSelectOpeWhenExit());
            this.启用类型RadioGroup.SelectedIndex = iIndex;
            DialogResult result = this.ShowDialog();
            if (result == DialogResult.OK) {
                epViewEntity.SetSelectOpeWhenExit(DataConvert.ToInt(this.启用类型RadioGroup.EditValue));
                epViewEntity.SetNoRemindNextTimeWhenExit(是否启用试用CheckEdit.Checked);
                return epViewEntity;
            } else {
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _保存SimpleButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _取消SimpleButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion Private Methods
    }
}
