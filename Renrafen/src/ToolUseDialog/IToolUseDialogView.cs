using Renrafen.ToolBox.Common;

namespace ToolUseDialog
{
    /// <summary>
    /// View that asks the user whether a loaded tool may be used.
    /// </summary>
    internal interface IToolUseDialogView : IViewBase
    {
        /// <summary>
        /// 工具加载完毕是否允许使用工具
        /// </summary>
        /// <returns>根据用户选择判断是或否</returns>
        bool ShowUseDialog();
    }
}
