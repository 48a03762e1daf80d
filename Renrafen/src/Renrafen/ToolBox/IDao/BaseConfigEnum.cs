namespace Renrafen.ToolBox.IDao
{
    /// <summary>
    /// 用户配置的节组
    /// </summary>
    public enum BaseConfigEnum
    {
        SysConfig
    }
}
