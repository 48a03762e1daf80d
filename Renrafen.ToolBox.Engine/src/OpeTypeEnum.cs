namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OpeTypeEnum
    {
        Gather = 0,
        Upload = 1,
        PublicMsg = 2
    }
}
