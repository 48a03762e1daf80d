using Renrafen.ToolBox.Common;
using System.Collections.Generic;

namespace UseToolView
{
    internal interface IUseToolView : IViewBase
    {
        SkinPresenters.ISkinPresenter Presenter { get; set; }
        void ShowUseDialog(Dictionary<string, App.Reports.ReportEntry> codeAndTool);
    }
}
