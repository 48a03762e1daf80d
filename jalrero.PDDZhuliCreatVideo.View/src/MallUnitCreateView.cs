using System.Windows.Forms;

namespace jalrero.PDDZhuliCreatVideo.View
{
    /// <summary>
    /// 填写多多进宝推广的佣金比例（千分比）
    /// </summary>
    public class MallUnitCreateView : Form
    {
        private NumericUpDown _numRate = new NumericUpDown();

        public MallUnitCreateView(string name)
        {
            Text = "多多进宝推广";
            ClientSize = new System.Drawing.Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Label label = new Label { Text = "【" + name + "】佣金比例（千分比）：", Left = 10, Top = 15, Width = 220 };
            _numRate.SetBounds(230, 12, 80, 20);
            _numRate.Maximum = 1000;
            _numRate.Value = 10;
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Left = 150, Top = 55 };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 235, Top = 55 };
            Controls.AddRange(new Control[] { label, _numRate, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public long Rate
        {
            get { return (long)_numRate.Value; }
        }
    }
}
