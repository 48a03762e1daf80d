using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 滚动消息：按间隔轮流显示消息标题，点击显示消息内容
    /// </summary>
    public class RenrafenActiveMsgView : Label
    {
        private readonly Timer timer = new Timer();
        private IList<KeyValuePair<string, string>> messages = new List<KeyValuePair<string, string>>();
        private int current;

        public RenrafenActiveMsgView()
        {
            timer.Tick += (s, e) => ShowNext();
        }

        /// <param name="interval">轮换间隔（毫秒）</param>
        /// <param name="msgs">消息内容 → 消息标题</param>
        public void InitView(int interval, IDictionary<string, string> msgs)
        {
            timer.Stop();
            messages = msgs == null ? new List<KeyValuePair<string, string>>() : msgs.ToList();
            current = -1;
            ShowNext();
            if (messages.Count > 1)
            {
                timer.Interval = interval;
                timer.Start();
            }
        }

        private void ShowNext()
        {
            if (messages.Count == 0)
            {
                Text = "";
                return;
            }
            current = (current + 1) % messages.Count;
            Text = messages[current].Value;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (current >= 0 && current < messages.Count)
            {
                MessageBox.Show(messages[current].Key, messages[current].Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
