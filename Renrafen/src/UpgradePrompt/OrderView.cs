using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// 升级提示：发现拼多多助理新版本时询问是否升级
/// </summary>
internal class OrderView : XtraForm, UseDialog.IUseDialogView
{
    public OrderView()
    {
        Text = "拼多多助理升级";
        ClientSize = new System.Drawing.Size(360, 120);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterScreen;
        MaximizeBox = false;
        MinimizeBox = false;
        Label label = new Label();
        label.Text = "拼多多助理有新版本，是否现在升级？";
        label.SetBounds(20, 20, 320, 40);
        Button ok = new Button();
        ok.Text = "立即升级";
        ok.DialogResult = DialogResult.OK;
        ok.SetBounds(150, 75, 90, 28);
        Button cancel = new Button();
        cancel.Text = "以后再说";
        cancel.DialogResult = DialogResult.Cancel;
        cancel.SetBounds(250, 75, 90, 28);
        Controls.Add(label);
        Controls.Add(ok);
        Controls.Add(cancel);
        AcceptButton = ok;
        CancelButton = cancel;
    }

    public bool ShowUseDialog()
    {
        return ShowDialog() == DialogResult.OK;
    }
}
