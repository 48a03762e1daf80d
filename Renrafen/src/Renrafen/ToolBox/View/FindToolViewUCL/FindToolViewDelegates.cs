namespace Renrafen.ToolBox.View.FindToolViewUCL
{
    /// <summary>
    /// OpenToolClick passes both code and name, while ToolNameClick passes only the code.
    /// </summary>
    public delegate void OpenToolClickEventHandler(string toolCode, string toolName);

    public delegate void PageChangedHandler(int page);

    public delegate void ToolNameClickEventHandler(string toolCode);
}
