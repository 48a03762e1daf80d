namespace App.StartupRun
{
    using System.Runtime.CompilerServices;
    using Core2.ToolBox.Common;

    internal interface IStartupPresenter : IPresenterBase
    {
        int Start();
    }
}
