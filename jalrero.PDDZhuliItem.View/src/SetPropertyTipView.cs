using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 一键补全属性前的提示
    /// </summary>
    public class SetPropertyTipView : XtraForm
    {
        public SetPropertyTipView()
        {
            Text = "一键补全属性";
            ClientSize = new Size(340, 100);
            Controls.Add(new Label { Text = "将为选中商品补全类目的必填属性，是否继续？", Location = new Point(20, 20), AutoSize = true });
            DialogButtons.Add(this, 60).DialogResult = DialogResult.Yes;
        }
    }
}
