using System.Windows.Forms;

namespace jalrero.PDDZhuliCreatVideo.View
{
    /// <summary>
    /// 批量操作的进度（由工作线程更新）
    /// </summary>
    public class ProgressBarView : Form
    {
        private ProgressBar _progressBar = new ProgressBar();
        private Label _lblInfo = new Label();

        public ProgressBarView(int total)
        {
            Text = "处理进度";
            ClientSize = new System.Drawing.Size(360, 60);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            _progressBar.Maximum = total;
            _progressBar.Dock = DockStyle.Top;
            _lblInfo.Dock = DockStyle.Fill;
            Controls.Add(_lblInfo);
            Controls.Add(_progressBar);
        }

        public void SetInfo(int currentIndex, string info)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { SetInfo(currentIndex, info); }));
                return;
            }
            _progressBar.Value = System.Math.Min(currentIndex, _progressBar.Maximum);
            _lblInfo.Text = info;
        }
    }
}
