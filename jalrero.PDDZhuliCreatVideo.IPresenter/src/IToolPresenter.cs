using System.Collections.Generic;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliCreatVideo.IPresenter
{
    public interface IToolPresenter
    {
        void OnCloseTool(bool beforeAppExit, out bool cancelClose, ToolViewBase toolView);
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> needUpdateBaseDataTypeList, ToolViewBase toolView);
        void OpenAdvert();
        void OnOpenTool();
    }
}
