namespace App.ToolLauncher
{
    using Renrafen.ApiClient;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.Tool;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IToolLaunchPresenter : IPresenterBase
    {
        void OnCloseTool(bool isAllClose, ToolViewBase curTool, out bool isCancelClose);
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> dataTypes);
        void OnOpenTool(ToolViewBase curTool);
    }
}
