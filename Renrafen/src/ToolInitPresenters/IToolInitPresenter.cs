using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace ToolInitPresenters
{
    internal interface IToolInitPresenter : IPresenterBase
    {
        /// <summary>
        /// Both this method and OnCloseTool return their results through out parameters.
        /// Implementations must assign them before returning.
        /// </summary>
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> baseDataTypes);

        void OnOpenTool(ToolViewBase toolView);

        void OnCloseTool(out bool canClose);
    }
}
