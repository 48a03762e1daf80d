using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Business.Properties;
using Renrafen.ToolBox.ViewEntity;
using ConditionDelegates;

namespace App.Conditions.Controls
{
    class ConditionEditor : XtraUserControl
    {
        private ConditionItems.ConditionItem myLink;

        private ConditionChangedHandler conditionChanged;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 筛选类型
        /// </summary>
        public ConditionTypeEnum GetConditionType()
        {
            if (myLink != null)
            {
                return myLink.ConditionType;
            }
            else
            {
                return ConditionTypeEnum.None;
            }
        }

        public ConditionItems.ConditionItem GetCurrentItem()
        {
            return myLink;
        }

        public void AddConditionChanged(ConditionChangedHandler handler)
        {
            conditionChanged += handler;
        }

        public void RemoveConditionChanged(ConditionChangedHandler handler)
        {
            conditionChanged -= handler;
        }

        public ConditionEditor()
        {
            InitializeComponent();
            myLink = null;
        }

        public void SetLink(ConditionItems.ConditionItem link)
        {
            if (link == null)
            {
                return;
            }
            labelLinkText.Text = link.Field;
            pictureTip.Left = labelLinkText.Left + labelLinkText.Width + 6;
            this.Width = pictureTip.Left + pictureTip.Width + 4;

            myLink = link;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLinkText = new DevExpress.XtraEditors.LabelControl();
            this.pictureTip = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTip.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelLinkText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelLinkText.Location = new System.Drawing.Point(5, 5);
            this.labelLinkText.Name = "labelText";
            this.labelLinkText.Size = new System.Drawing.Size(31, 14);
            this.labelLinkText.TabIndex = 0;
            this.labelLinkText.Text = "";
            // 
            // pictureTip
            // 
            this.pictureTip.EditValue = Renrafen.ToolBox.Business.Properties.Resources.iconWindowsQuestionLV;
            this.pictureTip.Location = new System.Drawing.Point(82, 3);
            this.pictureTip.Name = "pictureTip";
            this.pictureTip.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureTip.Properties.Appearance.Options.UseBackColor = true;
            this.pictureTip.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureTip.Properties.ShowMenu = false;
            this.pictureTip.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureTip.Size = new System.Drawing.Size(16, 16);
            this.pictureTip.TabIndex = 1;
            this.pictureTip.Click += new System.EventHandler(this.pictureTip_Click);
            // 
            // MyNavBarConditionLink
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pictureTip);
            this.Controls.Add(this.labelLinkText);
            this.Name = "MyNavBarConditionLink";
            this.Size = new System.Drawing.Size(102, 21);
            ((System.ComponentModel.ISupportInitialize)(this.pictureTip.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private LabelControl labelLinkText;
        private PictureEdit pictureTip;
        #endregion

        private void pictureTip_Click(object sender, EventArgs e)
        {
            if (conditionChanged != null)
            {
                conditionChanged(myLink);
            }
        }
    }
}
