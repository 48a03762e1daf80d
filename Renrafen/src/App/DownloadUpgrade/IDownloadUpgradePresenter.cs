namespace App.DownloadUpgrade
{
    using Renrafen.ApiClient.Upgrade;
    using Renrafen.ToolBox;
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal interface IDownloadUpgradePresenter : IPresenterBase
    {
        int DownloadOrUpgradeCount();
        void DownloadOrUpgradeTool(string module, string version, IList<FileBean> files);
        bool InDownloadOrUpgrade(string module);
        bool NeedDownloadOrUpgrade(string module, out IList<FileBean> files, out string version);

        event Renrafen.ToolBox.IPresenter.DownloadOrUpgradeFinishEventHandler DownloadOrUpgradeFinish;

        UserControl DownOrUpgradeToolView { get; }
    }
}
