using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Renrafen.ToolBox.Business.View
{
    /// <summary>
    /// 提示修复hosts文件：hosts文件屏蔽了拼多多助理的服务器，需修复后再启动
    /// </summary>
    internal class NeedRepairHostsView : XtraForm
    {
        public NeedRepairHostsView()
        {
            Text = "拼多多助理";
            ClientSize = new System.Drawing.Size(420, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            Label label = new Label();
            label.Text = "系统hosts文件（" + System.Environment.SystemDirectory + "\\drivers\\etc\\hosts）屏蔽了拼多多助理的服务器，"
                + "请删除其中fw.fo0bar.com、u.h5qn.com的记录后重新启动拼多多助理。";
            label.SetBounds(20, 20, 380, 60);
            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(310, 90, 90, 28);
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
