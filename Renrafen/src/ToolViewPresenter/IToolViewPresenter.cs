using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;

namespace ToolViewPresenter
{
    internal interface IToolViewPresenter : IPresenterBase
    {
        bool IsLoaded(string productCode);
        ToolViewBase GetToolView(string productCode);
    }
}
