using System;
using System.Text;
using DevExpress.XtraEditors;
using PDDZhuli.Controls;
using Renrafen.ToolBox.ViewEntity;

namespace ConditionEditors
{
    internal class ConditionTypeSelector : DevExpress.XtraEditors.XtraUserControl
    {
        private ConditionItems.ConditionItem currentItem;
        private ToolConditionEvents.ToolConditionHandler selectionChanged;

        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.PictureEdit iconPicture;
        private System.ComponentModel.IContainer components;

        public ConditionTypeEnum GetConditionType()
        {
            if (currentItem != null)
            {
                return currentItem.GetConditionType();
            }
            else
            {
                return ConditionTypeEnum.None;
            }
        }

        public ConditionItems.ConditionItem GetSelectedItem() { return currentItem; }

        public void AddSelectionChanged(ToolConditionEvents.ToolConditionHandler handler) { selectionChanged += handler; }

        public void RemoveSelectionChanged(ToolConditionEvents.ToolConditionHandler handler) { selectionChanged -= handler; }

        public ConditionTypeSelector()
        {
            currentItem = null;
            components = null;
            InitializeComponent();
        }

        public void ShowItem(ConditionItems.ConditionItem item)
        {
            if (item == null)
            {
                return;
            }

            titleLabel.Text = item.GetDisplayText();
            iconPicture.Left = titleLabel.Left + titleLabel.Width + 6;

            Width = iconPicture.Left + iconPicture.Width + 4;

            currentItem = item;
        }

        private void IconPicture_Click(object sender, EventArgs e)
        {
            if (selectionChanged != null)
            {
                selectionChanged(currentItem);
            }
        }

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
            titleLabel = new DevExpress.XtraEditors.LabelControl();
            iconPicture = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(iconPicture.Properties)).BeginInit();
            SuspendLayout();
            titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            titleLabel.Location = new System.Drawing.Point(5, 5);
            titleLabel.Name = TextDecoder.StringResolver.GetString(780);
            titleLabel.Size = new System.Drawing.Size(31, 14);
            titleLabel.TabIndex = 0;
            titleLabel.Text = TextDecoder.StringResolver.GetString(304);
            iconPicture.EditValue = Renrafen.ToolBox.Business.Properties.Resources.GetConditionIcon();
            iconPicture.Location = new System.Drawing.Point(82, 3);
            iconPicture.Name = TextDecoder.StringResolver.GetString(798);
            iconPicture.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            iconPicture.Properties.Appearance.Options.UseBackColor = true;
            iconPicture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            iconPicture.Properties.ShowMenu = false;
            iconPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            iconPicture.Size = new System.Drawing.Size(16, 16);
            iconPicture.TabIndex = 1;
            iconPicture.Click += new System.EventHandler(this.IconPicture_Click);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(iconPicture);
            Controls.Add(titleLabel);
            Name = TextDecoder.StringResolver.GetString(818);
            Size = new System.Drawing.Size(102, 21);
            ((System.ComponentModel.ISupportInitialize)(iconPicture.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
