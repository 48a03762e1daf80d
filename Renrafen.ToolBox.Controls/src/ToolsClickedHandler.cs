namespace Renrafen.ToolBox.Controls
{
    /// <summary>
    /// 工具图标被点击
    /// </summary>
    /// <param name="key">工具标识</param>
    /// <param name="name">工具名称</param>
    public delegate void ToolsClickedHandler(string key, string name);
}
