using System.Collections.Generic;
using System.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System;

#pragma warning disable 612,618
namespace Messaging
{
	internal class MessageRepository : ConfigAccess.AppConfigBase, MessageData.IMessageDao, IDaoBase
	{
	    /// <summary>
	    /// 插入消息
	    /// </summary>
	    public void InsertOrUpdateMsg(Sys_msg msg)
	    {
	        if (msg == null)
	            return;
            
            if(msg.Content != null && msg.Content.Length > 2000){
                msg.Content = msg.Content.Substring(0, 1999);
            }
	        CreateSession().InsertOrUpdateByKey(msg);
	    }
        /// <summary>
        /// 获取消息阅读状态
        /// </summary>
        /// <returns></returns>
	    public IList<Sys_msgRead> GetMsgReads()
	    {
	        return CreateSession().GetAllEntity<Sys_msgRead>();
	    }

        /// <summary>
        /// 删除消息阅读状态
        /// </summary>
        /// <param name="list"></param>
        public void DeleteMsgRead(IList<Sys_msgRead> list)
	    {
	        if(list == null || list.Count <= 0){
	            return;
	        }
	        string ids = Sys_msgRead.ConnectValuesWithChar(list, StringResources.StringTable.s3p17td4mM(7686), WrapCharType.None, false);
	        if(!string.IsNullOrEmpty(ids)){
                CreateSession().DeleteByWhere<Sys_msgRead>(StringResources.StringTable.s3p17td4mM(55494) + ids + StringResources.StringTable.s3p17td4mM(5174));
            }
	    }

        public void DeleteMsgPollingMsg(int id)
        {
            CreateSession().DeleteByKey<Sys_msg>(id);
        }

        public DateTime GetLastGetTime()
        {
            string time = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig(StringResources.StringTable.s3p17td4mM(1380), StringResources.StringTable.s3p17td4mM(80500), StringResources.StringTable.s3p17td4mM(43320), StringResources.StringTable.s3p17td4mM(80510));
            return DataConvert.ToDateTime(time);
        }

	    public void UpdateLastGetTime(DateTime time)
	    {
            string values = time.ToString(StringResources.StringTable.s3p17td4mM(18136));
	        Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig(StringResources.StringTable.s3p17td4mM(1380), StringResources.StringTable.s3p17td4mM(80500), StringResources.StringTable.s3p17td4mM(43320), values);
	    }

        public DateTime GetMsgPollingLastGetTime()
        {
            string time = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig(StringResources.StringTable.s3p17td4mM(1380), StringResources.StringTable.s3p17td4mM(80500), StringResources.StringTable.s3p17td4mM(80546), StringResources.StringTable.s3p17td4mM(80598));
            if (time.Contains(StringResources.StringTable.s3p17td4mM(80634)))
            {
                time = StringResources.StringTable.s3p17td4mM(80598);
            }
            return DataConvert.ToDateTime(time);
        }

        public void UpdateMsgPollingLastGetTime(DateTime time)
        {
            string values = time.ToString(StringResources.StringTable.s3p17td4mM(18136));
            if (values.Contains(StringResources.StringTable.s3p17td4mM(80634)))
            {
                values = DateTime.Now.ToString(StringResources.StringTable.s3p17td4mM(18136));
            }
            Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig(StringResources.StringTable.s3p17td4mM(1380), StringResources.StringTable.s3p17td4mM(80500), StringResources.StringTable.s3p17td4mM(80546), values);
        }

        /// <summary>
        /// 插入信息阅读状态
        /// </summary>
        /// <param name="msgRead"></param>
	    public void InsertMsgRead(Sys_msgRead msgRead)
	    {
	        CreateSession().Insert(msgRead);
	    }
        /// <summary>
        /// 获取最新消息
        /// </summary>
	    public IList<Sys_msg> GetLatestMsg()
	    {
	        DateTime limitTime = DateTime.Now.AddDays(-7);
	        string sql = StringResources.StringTable.s3p17td4mM(80646);
            string loginDomainName = Base64.FromBase64(Base16.FromBase16(StringResources.StringTable.s3p17td4mM(62104)));
	        object[] param = { loginDomainName, limitTime.ToString(StringResources.StringTable.s3p17td4mM(18136)) };
	        return CreateSession().GetEntityListByWhere<Sys_msg>(sql, param);
	    }

        public IList<Sys_msg> GetMsgPollingLatestMsg()
        {
            string sql = StringResources.StringTable.s3p17td4mM(80750);
            object[] param = { StringResources.StringTable.s3p17td4mM(80820) };
            return CreateSession().GetEntityListByWhere<Sys_msg>(sql, param);
        }
        /// <summary>
        /// 获取历史消息
        /// </summary>
        public IList<Sys_msg> GetHistotyMsg()
        {
            DateTime limitTime = DateTime.Now.AddDays(-7);
            string sql = StringResources.StringTable.s3p17td4mM(80842);
            string loginDomainName = Base64.FromBase64(Base16.FromBase16(StringResources.StringTable.s3p17td4mM(62104)));
            object[] param = { loginDomainName, limitTime.ToString(StringResources.StringTable.s3p17td4mM(18136)) };
            return CreateSession().GetEntityListByWhere<Sys_msg>(sql, param);
        }
        /// <summary>
        /// 删除消息
        /// </summary>
	    public void DelMsg(IList<Sys_msg> list)
	    {
	        if (list == null || list.Count <= 0)
	            return;
	        string ids = Sys_msg.ConnectValuesWithChar(list, StringResources.StringTable.s3p17td4mM(7686), WrapCharType.None, true);
	        if (string.IsNullOrEmpty(ids))
	        {
	            return;
	        }
	        string sql = StringResources.StringTable.s3p17td4mM(55494) + ids + StringResources.StringTable.s3p17td4mM(80946);
	        object[] param = { StringResources.StringTable.s3p17td4mM(80986) };
	        CreateSession().DeleteByWhere<Sys_msg>(sql, param);
        }

        /// <summary>
        /// 获取系统日志
        /// </summary>
        public IList<Sys_sysLog> GetSysLogList()
        {
            return CreateSession().GetAllEntity<Sys_sysLog>();
        }
        /// <summary>
        /// 删除系统日志
        /// </summary>
        public void DelLog(IList<Sys_sysLog> list)
        {
            if (list == null || list.Count <= 0)
                return;
            string ids = Sys_sysLog.ConnectValuesWithChar(list, StringResources.StringTable.s3p17td4mM(7686), WrapCharType.None, false);
            if (!string.IsNullOrEmpty(ids))
            {
                CreateSession().DeleteByWhere<Sys_sysLog>(StringResources.StringTable.s3p17td4mM(55494) + ids + StringResources.StringTable.s3p17td4mM(5174));
            }
        }
	}
}
