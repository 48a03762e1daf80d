using System;
using System.Collections.Generic;

using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

using App.MessageCenter;
using App.ToolPolling;
using MsgServices;
using Views.Message;

namespace MessageCenter
{
    /// <summary>
    /// 消息列表控件
    /// </summary>
    class MessagePresenter : IMessagePresenter, IPresenterBase
    {
        private IMsgService _SysMsg;

        private IToolPollingView _View;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="v_sysMsg">系统消息服务 IMsgService</param>
        /// <param name="v_view">消息列表控件 IToolPollingView</param>
        public MessagePresenter(
            IMsgService v_sysMsg,
            IToolPollingView v_view) 
        {
            this._SysMsg = v_sysMsg;
            this._View = v_view;
            // Hands this presenter to the view so the view can call back into it; the service and
            // view fields are set first.
            _View.Presenter = this;
        }

        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="v_filterText">过滤的字符串</param>
        public void Start(string v_filterText) 
        {
            IList<MessageView> v_unMsgList = _SysMsg.GetLatestMsg();

            IList<MessageView> v_readMsgList = _SysMsg.GetHistotyMsg();

            // Passes unread messages first and history second; the filter text goes to the view
            // unchanged.
            _View.ShowView(v_unMsgList, v_readMsgList, v_filterText);
        }

        /// <summary>
        /// 阅读消息
        /// </summary>
        /// <param name="v_msg">消息实体</param>
        public void OnReadMsg(Sys_msg v_msg) 
        {
            _SysMsg.SetMsgRead(v_msg);
        }

        /// <summary>
        /// 删除消息
        /// </summary>
        /// <param name="v_msgs">消息实体</param>
        public void OnDelMsg(IList<Sys_msg> v_msgs) 
        {
            _SysMsg.DelMsgs(v_msgs);
        }

        public event EventHandler ViewHided;

        public void OnViewHide() 
        {
            // The event is null when nothing has subscribed, and raising it would then throw.
            if (null != ViewHided) 
            {
                ViewHided(this, new EventArgs());
            }
        }
    }
}
