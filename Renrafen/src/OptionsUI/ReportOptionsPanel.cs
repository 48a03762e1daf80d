using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace OptionsUI
{
    internal class ReportOptionsPanel : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit chkShippingNotice;
        private DevExpress.XtraEditors.CheckEdit chkUrgeDelivery;
        private DevExpress.XtraEditors.ComboBoxEdit cboUrgeDays;
        private DevExpress.XtraEditors.LabelControl lblUrgeDays;
        private DevExpress.XtraEditors.RadioGroup rgNotifyMode;
        private DevExpress.XtraEditors.LabelControl lblUrgeContent;
        private DevExpress.XtraEditors.LabelControl lblLogistics;
        private DevExpress.XtraEditors.LabelControl lblOther;
        private DevExpress.XtraEditors.CheckEdit chkAutoPayment;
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
            this.chkShippingNotice = new DevExpress.XtraEditors.CheckEdit();
            this.chkUrgeDelivery = new DevExpress.XtraEditors.CheckEdit();
            this.cboUrgeDays = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUrgeDays = new DevExpress.XtraEditors.LabelControl();
            this.rgNotifyMode = new DevExpress.XtraEditors.RadioGroup();
            this.lblUrgeContent = new DevExpress.XtraEditors.LabelControl();
            this.lblLogistics = new DevExpress.XtraEditors.LabelControl();
            this.lblOther = new DevExpress.XtraEditors.LabelControl();
            this.chkAutoPayment = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShippingNotice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUrgeDelivery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUrgeDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotifyMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPayment.Properties)).BeginInit();
            base.SuspendLayout();
            this.chkShippingNotice.Location = new System.Drawing.Point(35, 43);
            this.chkShippingNotice.Name = "checkEdit3";
            this.chkShippingNotice.Properties.Caption = "服务消息，商家发货揽件短信提醒";
            this.chkShippingNotice.Size = new System.Drawing.Size(144, 19);
            this.chkShippingNotice.TabIndex = 1;
            this.chkUrgeDelivery.Location = new System.Drawing.Point(35, 65);
            this.chkUrgeDelivery.Name = "checkEdit4";
            this.chkUrgeDelivery.Properties.Caption = "催发货短信";
            this.chkUrgeDelivery.Size = new System.Drawing.Size(48, 19);
            this.chkUrgeDelivery.TabIndex = 2;
            this.chkUrgeDelivery.Visible = false;
            this.cboUrgeDays.Location = new System.Drawing.Point(83, 63);
            this.cboUrgeDays.Name = "comboBoxEdit2";
            this.cboUrgeDays.Properties.AutoComplete = false;
            EditorButtonCollection buttons = this.cboUrgeDays.Properties.Buttons;
            EditorButton[] buttonArray = new EditorButton[1];
            buttonArray[0] = new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo);
            buttons.AddRange(buttonArray);
            this.cboUrgeDays.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboUrgeDays.Size = new System.Drawing.Size(42, 21);
            this.cboUrgeDays.TabIndex = 3;
            this.cboUrgeDays.Visible = false;
            this.lblUrgeDays.Location = new System.Drawing.Point(131, 68);
            this.lblUrgeDays.Name = "labelControl5";
            this.lblUrgeDays.Size = new System.Drawing.Size(108, 14);
            this.lblUrgeDays.TabIndex = 4;
            this.lblUrgeDays.Text = "天后再催卖家发货";
            this.lblUrgeDays.Visible = false;
            RadioGroup notifyGroup = this.rgNotifyMode;
            Decimal defaultValue = 1;
            notifyGroup.EditValue = defaultValue;
            this.rgNotifyMode.Location = new System.Drawing.Point(28, 124);
            this.rgNotifyMode.Name = "radioGroup1";
            this.rgNotifyMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgNotifyMode.Properties.Appearance.Options.UseBackColor = true;
            this.rgNotifyMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            RadioGroupItemCollection radioItems = this.rgNotifyMode.Properties.Items;
            DevExpress.XtraEditors.Controls.RadioGroupItem[] itemArray = new DevExpress.XtraEditors.Controls.RadioGroupItem[2];
            DevExpress.XtraEditors.Controls.RadioGroupItem[] smsItems = itemArray;
            int smsIndex = 0;
            Decimal smsValue = 1;
            smsItems[smsIndex] = new DevExpress.XtraEditors.Controls.RadioGroupItem(smsValue, "短信");
            DevExpress.XtraEditors.Controls.RadioGroupItem[] popupItems = itemArray;
            int popupIndex = 1;
            Decimal popupValue = 0;
            popupItems[popupIndex] = new DevExpress.XtraEditors.Controls.RadioGroupItem(popupValue, "弹窗");
            radioItems.AddRange(itemArray);
            this.rgNotifyMode.Size = new System.Drawing.Size(217, 60);
            this.rgNotifyMode.TabIndex = 8;
            this.lblUrgeContent.Location = new System.Drawing.Point(12, 108);
            this.lblUrgeContent.Name = "label3";
            this.lblUrgeContent.Size = new System.Drawing.Size(84, 14);
            this.lblUrgeContent.TabIndex = 9;
            this.lblUrgeContent.Text = "催发货短信内容";
            this.lblLogistics.Location = new System.Drawing.Point(12, 21);
            this.lblLogistics.Name = "label2";
            this.lblLogistics.Size = new System.Drawing.Size(84, 14);
            this.lblLogistics.TabIndex = 10;
            this.lblLogistics.Text = "物流消息设置";
            this.lblOther.Location = new System.Drawing.Point(12, 203);
            this.lblOther.Name = "label3";
            this.lblOther.Size = new System.Drawing.Size(36, 14);
            this.lblOther.TabIndex = 11;
            this.lblOther.Text = "其它：";
            this.lblOther.Visible = false;
            this.chkAutoPayment.Location = new System.Drawing.Point(35, 229);
            this.chkAutoPayment.Name = "checkEdit1";
            this.chkAutoPayment.Properties.Caption = "自动催款设置";
            this.chkAutoPayment.Size = new System.Drawing.Size(76, 19);
            this.chkAutoPayment.TabIndex = 12;
            this.chkAutoPayment.Visible = false;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            base.Controls.Add(this.chkAutoPayment);
            base.Controls.Add(lblOther);
            base.Controls.Add(lblLogistics);
            base.Controls.Add(chkShippingNotice);
            base.Controls.Add(chkUrgeDelivery);
            base.Controls.Add(lblUrgeContent);
            base.Controls.Add(cboUrgeDays);
            base.Controls.Add(rgNotifyMode);
            base.Controls.Add(lblUrgeDays);
            base.Name = "DeliverysetCtrl";
            base.Size = new System.Drawing.Size(260, 285);
            ((System.ComponentModel.ISupportInitialize)(this.chkShippingNotice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUrgeDelivery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboUrgeDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotifyMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoPayment.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        public ReportOptionsPanel()
        {
            this.components = null;
            this.InitializeComponent();
            this.cboUrgeDays.Properties.Items.Add("2");
            this.cboUrgeDays.Properties.Items.Add("3");
            this.cboUrgeDays.Properties.Items.Add("4");
            this.cboUrgeDays.Properties.Items.Add("5");
            this.cboUrgeDays.Properties.Items.Add("6");
            this.cboUrgeDays.Properties.Items.Add("7");
        }
        public int Mode
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToInt(this.rgNotifyMode.EditValue);
            }
            set
            {
                this.rgNotifyMode.EditValue = value;
                int num;
                num = this.rgNotifyMode.Properties.Items.GetItemIndexByValue((decimal)value);
                this.rgNotifyMode.SelectedIndex = num;
            }
        }
        public bool HideDetails
        {
            get
            {
                return !this.chkShippingNotice.Checked;
            }
            set
            {
                this.chkShippingNotice.Checked = !value;
            }
        }
        public bool HiddenOption
        {
            get
            {
                return this.chkUrgeDelivery.Checked;
            }
            set
            {
                this.chkUrgeDelivery.Checked = value;
            }
        }
        public bool ExtraOption
        {
            get
            {
                return this.chkAutoPayment.Checked;
            }
            set
            {
                this.chkAutoPayment.Checked = value;
            }
        }
        public int Limit
        {
            get
            {
                int num;
                num = Renrafen.CommonUtil.DataConvert.ToInt(this.cboUrgeDays.SelectedItem);
                if (num <= 0)
                {
                    num = 7;
                }
                return num;
            }
            set
            {
                this.cboUrgeDays.SelectedItem = value.ToString();
            }
        }
    }
}
