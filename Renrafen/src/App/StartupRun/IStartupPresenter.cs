namespace App.StartupRun
{
    using System.Runtime.CompilerServices;
    using Renrafen.ToolBox.Common;

    internal interface IStartupPresenter : IPresenterBase
    {
        int Start();
    }
}
