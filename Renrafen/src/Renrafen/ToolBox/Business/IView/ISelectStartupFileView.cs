using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Business.IView
{
    /// <summary>
    /// 选择启动程序
    /// </summary>
    interface ISelectStartupFileView : IViewBase
    {
        /// <summary>
        /// Implementations must assign both out parameters on every return path, including when the
        /// dialog is cancelled.
        /// </summary>
        void ShowViewUseDialog(string toolCode, string toolName, string exeName, bool canSetupOnline, out bool needSetupOnline, out string startupFile);
    }
}
