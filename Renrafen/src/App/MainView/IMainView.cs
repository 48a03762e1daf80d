namespace App.MainView
{
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.DbEntity;
    using Renrafen.ToolBox.Tool;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IMainView : IViewBase
    {
        void Initial(string userName, string curDomainName, string loginDomainName, string expireDate, int curShopRestFreeDays);
        void AddToolView(ToolViewBase toolView, bool selected);
        void CloseToolView(string key, params string[] args);
        ToolViewBase GetCurrentTool();
        ToolViewBase GetToolView(string toolKey, params string[] args);
        void DisplayPage(string key, params string[] args);
        void ShowUseDialog();
        void MsgPollingInitial(IDictionary<string, string> msgsReadTimeDic);
        App.MainFrame.IMainFramePresenter Presenter { get; set; }
    }
}
