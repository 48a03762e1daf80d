namespace App.UseDialogHost
{
    using Renrafen.ToolBox.Common;
    using System.Windows.Forms;
    using UseDialogModels;

    internal interface IUseDialogHostView : IViewBase
    {
        UseDialogModel ShowUseDialog(UseDialogModel pluginVersion);
    }
}
