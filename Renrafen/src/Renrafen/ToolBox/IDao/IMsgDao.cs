using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;


namespace Renrafen.ToolBox.IDao
{
    interface IMsgDao : IDaoBase
    {
        void InsertOrUpdateMsg(Sys_msg msg);

        IList<Sys_msg> GetLatestMsg();

        IList<Sys_msg> GetHistotyMsg();

        void DelMsg(IList<Sys_msg> msgList);

        void InsertMsgRead(Sys_msgRead msgRead);

        IList<Sys_msgRead> GetMsgReads();

        void DeleteMsgRead(IList<Sys_msgRead> msgReadList);

        /// <summary>
        /// This timestamp pair is separate from the message-polling pair below; reading one and
        /// updating the other would desynchronise them.
        /// </summary>
        DateTime GetLastGetTime();

        void UpdateLastGetTime(DateTime lastGetTime);

        IList<Sys_sysLog> GetSysLogList();

        void DelLog(IList<Sys_sysLog> logList);

        DateTime GetMsgPollingLastGetTime();

        void UpdateMsgPollingLastGetTime(DateTime lastGetTime);

        IList<Sys_msg> GetMsgPollingLatestMsg();

        /// <summary>
        /// Deletes a single polling message by id, whereas DelMsg takes a list of Sys_msg.
        /// </summary>
        void DeleteMsgPollingMsg(int id);
    }
}
