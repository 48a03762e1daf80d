using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.DbEntity;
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

        public textPropertyControl(goods_properties_rule_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name, AutoSize = true });
            Controls.Add(txbValue);
        }

        public goods_properties_rule_property Property { get; set; }

        public void SetPropertyValue(string value)
        {
            txbValue.Text = value;
        }

        public IList<Sp_property> GetPropertyList()
        {
            return PropertyValues.Of(Property, string.IsNullOrEmpty(txbValue.Text) ? new Bean[0] : new[] { new Bean(txbValue.Text, "") });
        }
    }

    /// <summary>
    /// 商品属性：日期
    /// </summary>
    public class dateTimePropertyControl : FlowLayoutPanel
    {
        private DateTimePicker dtpValue = new DateTimePicker { Width = 150 };

        public dateTimePropertyControl(goods_properties_rule_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name, AutoSize = true });
            Controls.Add(dtpValue);
        }

        public goods_properties_rule_property Property { get; set; }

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
        private ComboBox cmbValue = new ComboBox { Width = 150, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };

        public cmbPropertyControl(goods_properties_rule_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name, AutoSize = true });
            Controls.Add(cmbValue);
            cmbValue.Items.Add(new Bean("", ""));
            foreach (goods_properties_rule_value value in property.values)
            {
                cmbValue.Items.Add(new Bean(value.value, value.vid));
            }
        }

        public goods_properties_rule_property Property { get; set; }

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

        public IList<Sp_property> GetPropertyList()
        {
            Bean selected = cmbValue.SelectedItem as Bean;
            return PropertyValues.Of(Property, selected == null || selected.Value == "" ? new Bean[0] : new[] { selected });
        }
    }

    /// <summary>
    /// 商品属性：多选（值为vid）
    /// </summary>
    public class ckbPropertyControl : FlowLayoutPanel
    {
        public ckbPropertyControl(goods_properties_rule_property property)
        {
            Property = property;
            AutoSize = true;
            Controls.Add(new Label { Text = property.name, AutoSize = true });
            foreach (goods_properties_rule_value value in property.values)
            {
                Controls.Add(new CheckBox { Text = value.value, Tag = value.vid, AutoSize = true });
            }
        }

        public goods_properties_rule_property Property { get; set; }

        public void SetPropertyValue(string vid)
        {
            foreach (CheckBox ckb in Controls.OfType<CheckBox>().Where(c => DataConvert.ToString(c.Tag) == vid))
            {
                ckb.Checked = true;
            }
        }

        public IList<Sp_property> GetPropertyList()
        {
            return PropertyValues.Of(Property, Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => new Bean(c.Text, DataConvert.ToString(c.Tag))));
        }
    }

    /// <summary>
    /// 属性控件的值存为商品属性：每个值一行
    /// </summary>
    static class PropertyValues
    {
        public static IList<Sp_property> Of(goods_properties_rule_property property, IEnumerable<Bean> values)
        {
            return values.Select(v => new Sp_property { Template_pid = property.id, Name_alias = property.name, Value = v.Name, Vid = v.Value }).ToList();
        }
    }
}
