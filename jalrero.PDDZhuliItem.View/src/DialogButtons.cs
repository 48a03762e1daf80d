using System.Drawing;
using System.Windows.Forms;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 小对话框的确定、取消按钮
    /// </summary>
    internal static class DialogButtons
    {
        public static Button Add(Form form, int top)
        {
            Button ok = new Button { Text = "确定", Location = new Point(form.ClientSize.Width - 170, top), Width = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", Location = new Point(form.ClientSize.Width - 90, top), Width = 75, DialogResult = DialogResult.Cancel };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            return ok;
        }
    }
}
