using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 商品列表每页显示的条数
    /// </summary>
    public class PageSizeView : XtraForm
    {
        private NumericUpDown txtPageSize = new NumericUpDown { Location = new Point(120, 18), Width = 100, Minimum = 1, Maximum = 10000 };

        public PageSizeView()
        {
            Text = "每页条数";
            ClientSize = new Size(260, 90);
            Controls.AddRange(new Control[] { new Label { Text = "每页显示条数", Location = new Point(20, 21), AutoSize = true }, txtPageSize });
            DialogButtons.Add(this, 55).Click += new EventHandler(btnOk_Click);
            int pageSize = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount", ""));
            txtPageSize.Value = pageSize > 0 ? pageSize : 100;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ToolServer.ConfigData.SetUserConfig("AppConfig", "PDDZhuliItemPage", "PDDZhuliItemPageCount", DataConvert.ToString(txtPageSize.Value));
        }
    }
}
