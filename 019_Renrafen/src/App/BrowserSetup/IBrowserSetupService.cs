namespace App.BrowserSetup
{
    using Core2.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface IBrowserSetupService : IServiceBase
    {
        bool ChangeIEInfo();
        bool NeedChangeIEInfo();
        bool RegisterCom();
    }
}
