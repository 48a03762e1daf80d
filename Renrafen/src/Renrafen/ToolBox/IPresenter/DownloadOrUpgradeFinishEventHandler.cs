namespace Renrafen.ToolBox.IPresenter
{
    /// <summary>
    /// This has the same parameters as DownOrUpgradeFinishEventHandler in IService, but it is a
    /// distinct delegate type.
    /// </summary>
    public delegate void DownloadOrUpgradeFinishEventHandler(bool downloadOrUpgradeSuc, string toolCode, string toolName);
}
