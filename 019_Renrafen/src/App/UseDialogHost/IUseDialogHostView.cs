namespace App.UseDialogHost
{
    using Core2.ToolBox.Common;
    using System.Windows.Forms;
    using UseDialogModels;

    internal interface IUseDialogHostView : IViewBase
    {
        UseDialogModel ShowUseDialog(UseDialogModel pluginVersion);
    }
}
