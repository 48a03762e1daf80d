using Core2.ToolBox.Common;
using Core2.ToolBox.Tool;

namespace ToolViewPresenter
{
    internal interface IToolViewPresenter : IPresenterBase
    {
        bool IsLoaded(string productCode);
        ToolViewBase GetToolView(string productCode);
    }
}
