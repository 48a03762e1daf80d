using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IView;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Presenter
{
    internal class MsgRemindPresenter : IMsgRemindPresenter
    {
        private IMsgRemindView _msgRemindView = null;
        private IMsgService _msgService = null;

        public MsgRemindPresenter(IMsgRemindView msgRemindView, IMsgService msgService)
        {
            _msgRemindView = msgRemindView;
            // Attach this presenter to the view so the view can reach OnReadMsg and
            // OnViewMsgDetail.
            _msgRemindView.Presenter = this;
            _msgService = msgService;
        }

        public void ShowMsg(IList<Sys_msg> msgList)
        {
            _msgRemindView.ShowMsg(msgList);
        }

        public void OnReadMsg(Sys_msg msg)
        {
            _msgService.SetMsgRead(msg);
        }

        public void OnViewMsgDetail(string id)
        {
            // The message presenter is looked up on each call rather than kept as a field.
            IMsgPresenter msgPresent = ObjectGetter.GetPresenter<IMsgPresenter>();
            msgPresent.Start(id);
        }
    }
}
