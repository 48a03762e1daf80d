namespace App.ToolPolling
{
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IToolPollingView : IViewBase
    {
        void ShowView(IList<global::Views.Message.MessageView> lastMsgs, IList<global::Views.Message.MessageView> msgs, string curLoginUser);
        App.MessageCenter.IMessagePresenter Presenter { get; set; }
    }
}
