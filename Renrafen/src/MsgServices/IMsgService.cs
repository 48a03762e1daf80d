using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace MsgServices
{
    internal interface IMsgService : IServiceBase
    {
        void SetMsgRead(Sys_msg msg);

        /// <summary>
        /// The latest and history lists return MessageView items. SetMsgRead and DelMsgs take
        /// Sys_msg entities.
        /// </summary>
        IList<Views.Message.MessageView> GetLatestMsg();

        IList<Views.Message.MessageView> GetHistotyMsg();

        void DelMsgs(IList<Sys_msg> msgList);
    }
}
