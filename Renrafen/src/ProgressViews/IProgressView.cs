using Renrafen.ToolBox.Common;

namespace ProgressViews
{
    internal interface IProgressView : IViewBase
    {
        App.ProgressPresenters.IProgressPresenter Presenter
        { get; set; }

        void InitialAndShowUseDialog(string title);

        void SetCurProgressInfo(string taskInfo, int mainMaxValue, int mainCurValue, int curTaskMaxValue, int curTaskValue, string curProgressInfo);

        void CloseView();
    }
}
