using ConfirmView;
using ConfirmPresenter;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using StringResources;

namespace App.Dialogs
{
    /// <summary>
    /// 出错提示窗口
    /// </summary>
    internal class ErrorDialog : XtraForm, IConfirmView, IViewBase
    {
        private IContainer components;
        private LabelControl detailLabel;
        private LabelControl hintLabel;
        private PictureEdit iconEdit;
        private LabelControl titleLabel;
        private SimpleButton okButton;
        private CheckEdit optionCheck;
        private Exception exception;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorDialog));
            detailLabel = new LabelControl();
            hintLabel = new LabelControl();
            iconEdit = new PictureEdit();
            titleLabel = new LabelControl();
            okButton = new SimpleButton();
            optionCheck = new CheckEdit();
            iconEdit.Properties.BeginInit();
            optionCheck.Properties.BeginInit();
            SuspendLayout();
            detailLabel.Location = new System.Drawing.Point(70, 64);
            detailLabel.Name = StringTable.s3p17td4mM(4722);
            detailLabel.Size = new System.Drawing.Size(0, 14);
            detailLabel.TabIndex = 13;
            hintLabel.Location = new System.Drawing.Point(70, 44);
            hintLabel.Name = StringTable.s3p17td4mM(4734);
            hintLabel.Size = new System.Drawing.Size(358, 14);
            hintLabel.TabIndex = 12;
            hintLabel.Text = StringTable.s3p17td4mM(4746);
            iconEdit.EditValue = resources.GetObject(StringTable.s3p17td4mM(4812));
            iconEdit.Location = new System.Drawing.Point(10, 17);
            iconEdit.Name = StringTable.s3p17td4mM(4850);
            iconEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            iconEdit.Properties.Appearance.Options.UseBackColor = true;
            iconEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            iconEdit.Size = new System.Drawing.Size(48, 48);
            iconEdit.TabIndex = 11;
            titleLabel.Location = new System.Drawing.Point(70, 19);
            titleLabel.Name = StringTable.s3p17td4mM(4868);
            titleLabel.Size = new System.Drawing.Size(264, 14);
            titleLabel.TabIndex = 10;
            titleLabel.Text = StringTable.s3p17td4mM(4880);
            okButton.Location = new System.Drawing.Point(356, 97);
            okButton.Name = StringTable.s3p17td4mM(4932);
            okButton.Size = new System.Drawing.Size(72, 23);
            okButton.TabIndex = 9;
            okButton.Text = StringTable.s3p17td4mM(4952);
            okButton.Click += new System.EventHandler(OnOkClick);
            optionCheck.EditValue = true;
            optionCheck.Location = new System.Drawing.Point(68, 74);
            optionCheck.Name = StringTable.s3p17td4mM(4960);
            optionCheck.Properties.Caption = StringTable.s3p17td4mM(4988);
            optionCheck.Size = new System.Drawing.Size(170, 19);
            optionCheck.TabIndex = 8;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(449, 132);
            Controls.Add(detailLabel);
            Controls.Add(hintLabel);
            Controls.Add(iconEdit);
            Controls.Add(titleLabel);
            Controls.Add(okButton);
            Controls.Add(optionCheck);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject(StringTable.s3p17td4mM(5016));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.s3p17td4mM(5040);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.s3p17td4mM(5070);
            base.VisibleChanged += new System.EventHandler(OnVisibleChanged);
            iconEdit.Properties.EndInit();
            optionCheck.Properties.EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public ErrorDialog()
        {
            components = null;
            exception = null;
            InitializeComponent();
            ShowInTaskbar = false;
            // This replaces the icon loaded from resources in InitializeComponent, so it must run
            // after it.
            Icon = ToolServer.ToolBoxIcon;
        }

        public IConfirmPresenter Presenter { get => presenter; set => presenter = value; }
        private IConfirmPresenter presenter;

        /// <summary>
        /// 显示处理
        /// </summary>
        /// <param name="exception"></param>
        public void ShowUseDialog(Exception exception)
        {
            // TopMost is raised only while the dialog opens, so it appears above other windows;
            // OnVisibleChanged clears it once shown, and ShowDialog blocks until Close.
            this.TopMost = true;
            this.exception = exception;
            ShowDialog();
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // Presenter must be set before OK is clicked. It receives the checkbox state and the
            // exception given to ShowUseDialog, or null if the dialog was shown another way.
            Presenter.OnConfirm(optionCheck.Checked, exception, null);
            Close();
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.TopMost = false;
            }
        }
    }
}
