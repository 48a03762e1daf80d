using System.Linq;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using TELBEVEL.Response;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 商品属性：文本输入
    /// </summary>
    public class textPropertyControl : FlowLayoutPanel
    {
        private TextBox txbValue = new TextBox { Width = 150 };

        public textPropertyControl(mall_template_get_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name_alias, AutoSize = true });
            Controls.Add(txbValue);
        }

        public mall_template_get_property Property { get; set; }

        public void SetPropertyValue(string value)
        {
            txbValue.Text = value;
        }
    }

    /// <summary>
    /// 商品属性：日期
    /// </summary>
    public class dateTimePropertyControl : FlowLayoutPanel
    {
        private DateTimePicker dtpValue = new DateTimePicker { Width = 150 };

        public dateTimePropertyControl(mall_template_get_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name_alias, AutoSize = true });
            Controls.Add(dtpValue);
        }

        public mall_template_get_property Property { get; set; }

        public void SetPropertyValue(string value)
        {
            if (DataConvert.ToDateTime(value) > dtpValue.MinDate)
            {
                dtpValue.Value = DataConvert.ToDateTime(value);
            }
        }
    }

    /// <summary>
    /// 商品属性：下拉单选（值为vid）
    /// </summary>
    public class cmbPropertyControl : FlowLayoutPanel
    {
        private ComboBox cmbValue = new ComboBox { Width = 150, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", ValueMember = "Value" };

        public cmbPropertyControl(mall_template_get_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name_alias, AutoSize = true });
            Controls.Add(cmbValue);
        }

        public mall_template_get_property Property { get; set; }

        public void SetPropertyValue(string vid)
        {
            cmbValue.SelectedItem = cmbValue.Items.Cast<Bean>().FirstOrDefault(b => b.Value == vid);
        }

        /// <summary>
        /// 品牌：不在选项中时加入
        /// </summary>
        public void SetBrandPropertyValue(string vid, string value)
        {
            if (!cmbValue.Items.Cast<Bean>().Any(b => b.Value == vid))
            {
                cmbValue.Items.Add(new Bean(value, vid));
            }
            SetPropertyValue(vid);
        }
    }

    /// <summary>
    /// 商品属性：多选（值为vid）
    /// </summary>
    public class ckbPropertyControl : FlowLayoutPanel
    {
        public ckbPropertyControl(mall_template_get_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name_alias, AutoSize = true });
        }

        public mall_template_get_property Property { get; set; }

        public void SetPropertyValue(string vid)
        {
            foreach (CheckBox ckb in Controls.OfType<CheckBox>().Where(c => DataConvert.ToString(c.Tag) == vid))
            {
                ckb.Checked = true;
            }
        }
    }
}
