using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using MessageData;
using Views.Message;

namespace MessageServices
{
    /// <summary>
    /// 消息中心的系统消息服务：本地消息的读取、标记已读与删除
    /// </summary>
    internal class MessageService2 : MsgServices.IMsgService, IServiceBase
    {
        private IMessageDao _messageDao;

        public MessageService2(IMessageDao messageDao)
        {
            _messageDao = messageDao;
        }

        /// <summary>
        /// 标记已读：本地消息改为已读，并记下待上报的已读消息
        /// </summary>
        public void SetMsgRead(Sys_msg msg)
        {
            if (msg == null || msg.Isread > 0)
            {
                return;
            }
            msg.Isread = 1;
            _messageDao.InsertOrUpdateMsg(msg);
            Sys_msgRead msgRead = new Sys_msgRead();
            msgRead.Msgid = msg.Id;
            _messageDao.InsertMsgRead(msgRead);
        }

        public IList<MessageView> GetLatestMsg()
        {
            return ToMessageViews(_messageDao.GetLatestMsg());
        }

        public IList<MessageView> GetHistotyMsg()
        {
            return ToMessageViews(_messageDao.GetHistotyMsg());
        }

        public void DelMsgs(IList<Sys_msg> msgList)
        {
            _messageDao.DelMsg(msgList);
        }

        private IList<MessageView> ToMessageViews(IList<Sys_msg> msgs)
        {
            IList<MessageView> views = new List<MessageView>();
            if (msgs == null)
            {
                return views;
            }
            foreach (Sys_msg msg in msgs)
            {
                MessageView view = new MessageView();
                view.Msg = msg;
                view.SetLabel(msg.Content);
                views.Add(view);
            }
            return views;
        }
    }
}
