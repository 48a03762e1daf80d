namespace Renrafen.ToolBox.IService
{
    /// <summary>
    /// Reports two levels of progress: the main max and current values, then the current task's max
    /// and current values.
    /// </summary>
    public delegate void SysBaseDataProgressChangedEventHanlder(
        int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo);

    public delegate void SysBaseDataProgressFinishEventHanlder(bool suc, string errInfo);

    /// <summary>
    /// Same shape as the Sys delegates above, but a separate type.
    /// </summary>
    public delegate void ToolBaseDataProgressChangedEventHanlder(
        int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo);

    public delegate void ToolBaseDataProgressFinishEventHanlder(bool suc, string errInfo);
}
