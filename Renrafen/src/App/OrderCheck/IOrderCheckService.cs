namespace App.OrderCheck
{
    using Renrafen.ApiClient;
    using Renrafen.ToolBox;
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface IOrderCheckService : IServiceBase
    {
        string GetOrderUrl(int lastUpdateVersion);
        bool InWhiteList();
        bool NeedOrderHighVer(string currentVersion, out string newVersion);
    }
}
