// Stand-in for csExWB's cEXWB control (not served): the members the repo sets, on Windows Forms' WebBrowser,
// which does the page work. Download, dialog and host-UI flags are kept as set; the WebBrowser has no hook that takes them.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace csExWB
{
    public delegate void NewWindow3EventHandler(object sender, NewWindow3EventArgs e);

    public class NewWindow3EventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class cEXWB : WebBrowser
    {
        public event NewWindow3EventHandler NewWindow3;

        public bool AlertConfirm { get; set; }
        public bool AllowAlertInfo { get; set; }
        public bool AllowNewWindow { get; set; }
        public bool Border3DEnabled { get; set; }
        public string DocumentSource { get; set; }
        public string DocumentTitle { get; set; }
        public bool DownloadActiveX { get; set; }
        public bool DownloadFrames { get; set; }
        public bool DownloadImages { get; set; }
        public bool DownloadJava { get; set; }
        public bool DownloadScripts { get; set; }
        public bool DownloadSounds { get; set; }
        public bool DownloadVideo { get; set; }
        public string FileDownloadDirectory { get; set; }
        public bool InserJsCodeWhenDocumentComplete { get; set; }
        public bool IsLeftMouseClicked { get; set; }
        public string LocationUrl { get; set; }
        public bool NeedInsertJSCode { get; set; }
        public bool OffLine { get; set; }
        public bool RegisterAsBrowser { get; set; }
        public bool RegisterAsDropTarget { get; set; }
        public bool RegisterForInternalDragDrop { get; set; }
        public bool SendSourceOnDocumentCompleteWBEx { get; set; }
        public bool Silent { get; set; }
        public IfacesEnumsStructsClasses.TextSizeWB TextSize { get; set; }
        public bool UseInternalDownloadManager { get; set; }
        public int WBDOCDOWNLOADCTLFLAG { get; set; }
        public IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK WBDOCHOSTUIDBLCLK { get; set; }
        public int WBDOCHOSTUIFLAG { get; set; }

        // the control's name text; the WebBrowser of Windows Forms refuses a Text
        public override string Text { get; set; }

        public void Navigate2(string url)
        {
            Navigate(url);
        }

        protected override void OnNewWindow(CancelEventArgs e)
        {
            if (NewWindow3 != null)
            {
                NewWindow3EventArgs args = new NewWindow3EventArgs();
                NewWindow3(this, args);
                e.Cancel = args.Cancel;
            }
            base.OnNewWindow(e);
        }
    }
}

namespace IfacesEnumsStructsClasses
{
    public enum TextSizeWB { Smallest, Smaller, Medium, Larger, Largest }

    public enum DOCHOSTUIDBLCLK { DEFAULT, SHOWPROPERTIES, SHOWCODE }
}
