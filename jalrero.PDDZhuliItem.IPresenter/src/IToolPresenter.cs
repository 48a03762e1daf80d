using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 工具入口：宿主打开、初始化、关闭工具时调用
    /// </summary>
    public interface IToolPresenter
    {
        void OnCloseTool(bool beforeAppExit, out bool cancelClose, ToolViewBase toolView);
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList, ToolViewBase toolView);
        void OpenAdvert();
        void OnOpenTool();
    }
}
