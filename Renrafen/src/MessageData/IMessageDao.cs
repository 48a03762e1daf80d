using Renrafen.ToolBox.Common;
using System;
using System.Collections.Generic;

namespace MessageData
{
    internal interface IMessageDao : IDaoBase
    {
        void InsertOrUpdateMsg(Renrafen.ToolBox.DbEntity.Sys_msg msg);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_msg> GetLatestMsg();
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_msg> GetHistotyMsg();
        void DelMsg(System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_msg> needDelMsg);
        void InsertMsgRead(Renrafen.ToolBox.DbEntity.Sys_msgRead msgRead);
        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_msgRead> GetMsgReads();
        void DeleteMsgRead(System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_msgRead> reads);

        DateTime GetLastGetTime();
        void UpdateLastGetTime(DateTime dateTime);

        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysLog> GetSysLogList();
        void DelLog(System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_sysLog> needDelLog);

        DateTime GetMsgPollingLastGetTime();

        void UpdateMsgPollingLastGetTime(DateTime dateTime);

        System.Collections.Generic.IList<Renrafen.ToolBox.DbEntity.Sys_msg> GetMsgPollingLatestMsg();
        void DeleteMsgPollingMsg(int id);
    }
}
