namespace App.MainFrame
{
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.Tool;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IMainFramePresenter : IPresenterBase
    {
        void OnAbout();
        void OnAllToolPageClosed();
        void OnAsk();
        void OnChangePwd();
        void OnChangeSkin();
        void OnHelp();
        void OnLinkToRenrafen();
        int OnEixt(bool isTakeCareToolStatus);
        void OnOpenShopSet();
        void OnOpenStartPage();
        void OnSet();
        void OnViewMsg();
        void Start(string defaultOpenToolKey, bool isShowMsgView);
        void OpenTool(string toolKey, string subKey, string[] args);
        void OpenAdvert(string toolKey, string subKey, string[] args);

        Dictionary<string, DateTime> OnGetShopDeadLines();
    }
}
