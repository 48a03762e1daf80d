using System;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 进度条：显示当前任务的标题与消息
    /// </summary>
    public class RenrafenProgressBar : ProgressBar
    {
        public void Initial(string caption, int maximum, int value)
        {
            SetCurrentProgress(value, maximum, caption, "");
        }

        public void SetCurrentProgress(int value, int maximum, string caption, string message)
        {
            Maximum = Math.Max(1, maximum);
            Value = Math.Max(Minimum, Math.Min(value, Maximum));
            Text = string.IsNullOrEmpty(message) ? caption : caption + " " + message;
        }
    }
}
