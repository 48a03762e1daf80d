namespace App.BrowserSetup
{
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface IBrowserSetupService : IServiceBase
    {
        bool ChangeIEInfo();
        bool NeedChangeIEInfo();
        bool RegisterCom();
    }
}
