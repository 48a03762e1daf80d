using System.Windows.Forms;

namespace MessageInbox
{
    /// <summary>
    /// 消息正文的浏览器：没有载入页面时不刷新。Mono 的 ShowDialog 把所有打开的窗体（包括隐藏起来的消息窗体）设为不可用，
    /// 控件的 EnabledChanged 随之刷新浏览器，而 Mono 的浏览器引擎未创建时没有可重新载入的页面（WebBrowser.Refresh 抛出 NullReferenceException）
    /// </summary>
    internal class InboxBrowser : WebBrowser
    {
        public override void Refresh()
        {
            if (Document != null)
            {
                base.Refresh();
            }
        }
    }
}
