namespace Renrafen.ToolBox.ViewEntity
{
    public enum SysToolEnum
    {
        None, Tool_StartPage, Tool_ShopSet = 3, Tool_DownOrUpgrade = 5, ShowURL
    }
}
