using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 批量修改选中商品时填写新值的对话框：每行一个标签和输入框
    /// </summary>
    public class BatchEditView : XtraForm
    {
        private int _top = 18;

        public BatchEditView(string title)
        {
            Text = title;
            ClientSize = new Size(440, 100);
        }

        protected T Add<T>(string label, T control, int height) where T : Control
        {
            Controls.Add(new Label { Text = label, Location = new Point(15, _top + 3), Width = 125, AutoEllipsis = true });
            control.Location = new Point(145, _top);
            control.Width = 275;
            Controls.Add(control);
            _top += height;
            return control;
        }

        public TextBox AddText(string name, string label, string value, bool multiline)
        {
            return Add(label, new TextBox { Name = name, Text = value, Multiline = multiline, Height = multiline ? 120 : 20, ScrollBars = ScrollBars.Vertical }, multiline ? 130 : 32);
        }

        /// <summary>
        /// 下拉框：选项的 Name 显示、Value 取值；editable 时也可直接输入
        /// </summary>
        public ComboBox AddCombo(string name, string label, IList<Bean> items, bool editable)
        {
            ComboBox cmb = Add(label, new ComboBox { Name = name, DropDownStyle = editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList }, 32);
            foreach (Bean bean in items)
            {
                cmb.Items.Add(bean);
            }
            if (!editable && cmb.Items.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
            return cmb;
        }

        public DateTimePicker AddDate(string name, string label)
        {
            return Add(label, new DateTimePicker { Name = name, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss" }, 32);
        }

        public NumericUpDown AddNumber(string name, string label, decimal value)
        {
            return Add(label, new NumericUpDown { Name = name, Maximum = 999999, Value = value }, 32);
        }

        public CheckBox AddCheck(string name, string label)
        {
            return Add("", new CheckBox { Name = name, Text = label }, 32);
        }

        /// <summary>
        /// 下拉框选中项的值（可输入的下拉框为输入的文字）
        /// </summary>
        public static string ComboValue(ComboBox cmb)
        {
            Bean bean = cmb.SelectedItem as Bean;
            if (bean != null && (cmb.DropDownStyle == ComboBoxStyle.DropDownList || bean.Name == cmb.Text))
            {
                return bean.Value;
            }
            return cmb.DropDownStyle == ComboBoxStyle.DropDown ? cmb.Text.Trim() : "";
        }

        public DialogResult ShowEdit()
        {
            AddButtons();
            return ShowDialog();
        }

        /// <summary>
        /// 对话框随所加的行定高，末尾加上确定、取消按钮
        /// </summary>
        protected Button AddButtons()
        {
            ClientSize = new Size(440, _top + 50);
            return DialogButtons.Add(this, _top + 10);
        }
    }
}
