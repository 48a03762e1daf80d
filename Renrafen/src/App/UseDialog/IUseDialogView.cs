namespace App.UseDialog
{
    using System.Runtime.CompilerServices;
    using Renrafen.ToolBox.Common;

    internal interface IUseDialogView : IViewBase
    {
        void CloseView();
        void InitialAndShowUseDialog(string title);
        void SetCurProgressInfo(string curInfo, int curOver, int total, int curSpeed, int subSort, string desInfo);
        BackgroundUpdate.IBackgroundUpdatePresenter Presenter { get; set; }
    }
}
