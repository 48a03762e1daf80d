namespace App.ProgressView
{
    using Renrafen.ApiClient.Upgrade;
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal interface IDownloadProgressView : IViewBase
    {
        void AddDownOrUpgradeProgressBar(string progressKey, string headText, string fileName);
        void RemoveAllProgressBar();
        void RemoveProgressBar(string progressKey);
        void SetDownOrUpgradeProgress(string progressKey, int doneSize, int timeUse, string fileName, string groupText);
        UserControl ToUserControl();

        App.DownloadUpgrade.IDownloadUpgradePresenter Presenter { get; set; }
    }
}
