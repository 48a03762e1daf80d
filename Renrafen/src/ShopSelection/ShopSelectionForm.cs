using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Renrafen.CommonUtil;

namespace ShopSelection
{
    /// <summary>
    /// 添加店铺时选择平台：每个平台一个按钮（图标和名称），返回所选平台的编号
    /// </summary>
    internal class ShopSelectionForm : XtraForm, ImageUseDialog.IImageUseDialogView
    {
        private int _selected = 0;

        public ShopSelectionForm()
        {
            Text = "选择店铺平台";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        public int ShowViewUseDialog(IList<BeanWithImg> sortList)
        {
            _selected = 0;
            Controls.Clear();
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.Padding = new Padding(10);
            if (sortList != null)
            {
                for (int i = 0; i < sortList.Count; i++)
                {
                    BeanWithImg item = sortList[i];
                    Button button = new Button();
                    button.Text = item.Name;
                    button.Image = item.Img;
                    button.TextImageRelation = TextImageRelation.ImageAboveText;
                    button.Size = new Size(100, 80);
                    button.Click += delegate
                    {
                        _selected = DataConvert.ToInt(item.Value);
                        DialogResult = DialogResult.OK;
                    };
                    panel.Controls.Add(button);
                }
            }
            Controls.Add(panel);
            int count = sortList == null ? 0 : sortList.Count;
            ClientSize = new Size(20 + 106 * System.Math.Min(System.Math.Max(count, 1), 4), 20 + 86 * ((count + 3) / 4));
            if (ShowDialog() != DialogResult.OK)
            {
                return 0;
            }
            return _selected;
        }
    }
}
