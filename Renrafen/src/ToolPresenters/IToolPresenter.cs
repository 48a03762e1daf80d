using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace ToolPresenters
{
    /// <summary>
    /// 工具处理逻辑层接口
    /// </summary>
    internal interface IToolPresenter : IPresenterBase
    {
        /// <summary>
        /// 初始化工具时更新工具
        /// </summary>
        /// <param name="toolStautsInfo">需要更新的工具</param>
        void OnInitialTool(out IList<ToolBaseDataTypeEnum> toolStautsInfo);

        /// <summary>
        /// 打开工具
        /// </summary>
        /// <param name="toolInfo">要打开的工具</param>
        void OnOpenTool(ToolViewBase toolInfo);

        /// <summary>
        /// 关闭工具
        /// </summary>
        /// <param name="allowExit">是否允许退出</param>
        void OnCloseTool(out bool allowExit);
    }
}
