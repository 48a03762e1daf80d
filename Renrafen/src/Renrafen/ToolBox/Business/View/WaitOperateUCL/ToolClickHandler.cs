namespace Renrafen.ToolBox.Business.View.WaitOperateUCL
{
    /// <summary>
    /// 工具委托处理
    /// </summary>
    /// <param name="toolCode"></param>
    public delegate void ToolClickHandler(string toolCode,string[] parms);
}
