namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// curValue is reported against maxValue, with text for the task and for the current step.
    /// </summary>
    public delegate void DownOrUpgradeProgressChangedEventHandler(string toolCode, int maxValue, int curValue, string taskInfo, string curProgressInfo);
    public delegate void DownOrUpgradeFinishEventHandler(bool suc, string toolCode, string toolName);
}
