using System.Collections.Generic;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using MsgServices;
using App.MessageCenter;

namespace App.MessageReminder
{
    class MsgRemindPresenter : IMsgRemindPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        IMsgRemindView msgRemindView;
        MsgServices.IMsgService msgService;

        public MsgRemindPresenter(IMsgRemindView remindView, MsgServices.IMsgService service)
        {
            this.msgRemindView = remindView;
            // Hands this presenter to the view so the view can call back into it when a message is
            // read or its detail is opened.
            this.msgRemindView.Presenter = this;
            this.msgService = service;
        }

        public void ShowMsg(IList<Sys_msg> msgList)
        {
            msgRemindView.ShowMsg(msgList);
        }

        public void OnReadMsg(Sys_msg e)
        {
            this.msgService.SetMsgRead(e);
        }

        public void OnViewMsgDetail(string mark)
        {
            // The message presenter is looked up on each call rather than held in a field.
            IMessagePresenter presenter = ObjectGetter.GetPresenter<IMessagePresenter>();
            presenter.Start(mark);
        }
    }
}
