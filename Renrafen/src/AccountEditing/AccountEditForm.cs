using System.Windows.Forms;
using DevExpress.XtraEditors;
using DialogHost;

namespace AccountEditing
{
    /// <summary>
    /// 修改密码：原密码、新密码、确认新密码，保存交给 FormPresenter
    /// </summary>
    internal class AccountEditForm : XtraForm
    {
        private FormPresenter _editor;
        private TextBox _oldPwd;
        private TextBox _newPwd;
        private TextBox _confirmPwd;

        public AccountEditForm()
        {
            Text = "修改密码";
            ClientSize = new System.Drawing.Size(300, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            _oldPwd = AddField("原密码：", 15);
            _newPwd = AddField("新密码：", 50);
            _confirmPwd = AddField("确认新密码：", 85);
            Button save = new Button();
            save.Text = "保 存";
            save.SetBounds(110, 120, 80, 28);
            save.Click += delegate { Save(); };
            Button cancel = new Button();
            cancel.Text = "取 消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(200, 120, 80, 28);
            Controls.Add(save);
            Controls.Add(cancel);
            AcceptButton = save;
            CancelButton = cancel;
        }

        public void SetEditor(FormPresenter editor)
        {
            _editor = editor;
        }

        private TextBox AddField(string caption, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(15, top + 3, 85, 20);
            TextBox box = new TextBox();
            box.UseSystemPasswordChar = true;
            box.SetBounds(100, top, 180, 22);
            Controls.Add(label);
            Controls.Add(box);
            return box;
        }

        private void Save()
        {
            string message;
            if (_editor.OnSave(_oldPwd.Text, _newPwd.Text, _confirmPwd.Text, out message))
            {
                XtraMessageBox.Show("密码修改成功！");
                DialogResult = DialogResult.OK;
            }
            else
            {
                XtraMessageBox.Show(message);
            }
        }
    }
}
