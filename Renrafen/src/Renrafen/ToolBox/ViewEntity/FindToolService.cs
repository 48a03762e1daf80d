namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// None (0) is the enum's default value, not ByDefault (5).
    /// </summary>
    public enum ToolSortTypeEnum
    {
        None = 0,
        ByName = 1,
        ByUseNum = 2,
        ByPubTime = 3,
        ByMatching = 4,
        ByDefault = 5
    };

    public enum ConditionTypeEnum
    {
        None = 0,
        Keys = 1,
        ToolSort = 2,
        SysType = 3
    }

}
