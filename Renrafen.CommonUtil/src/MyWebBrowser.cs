using System.Windows.Forms;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 程序内嵌的浏览器
    /// </summary>
    public class MyWebBrowser : WebBrowser
    {
        // what a page may download; kept for the callers, the WebBrowser of Windows Forms has no hook that takes them
        public bool DownloadJava { get; set; }

        public bool DownloadImages { get; set; }

        public bool DownloadFrames { get; set; }

        public bool DownloadScripts { get; set; }

        public void Navigate2(string url)
        {
            Navigate(url);
        }
    }
}
