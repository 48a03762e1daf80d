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
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && !string.IsNullOrEmpty(Text))
            {
                using (var g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
