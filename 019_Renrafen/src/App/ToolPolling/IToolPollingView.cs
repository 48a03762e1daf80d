namespace App.ToolPolling
{
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal interface IToolPollingView : IViewBase
    {
        void ShowView(IList<Views.Message.MessageView> lastMsgs, IList<Views.Message.MessageView> msgs, string curLoginUser);
        App.MessageCenter.IMessagePresenter Presenter { get; set; }
    }
}
