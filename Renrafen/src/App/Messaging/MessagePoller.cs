using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using System.Threading;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ApiClient.Service;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Business.Service;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using MessageService;
using MessageData;
using CommonUtil = Renrafen.CommonUtil;
using ApiClient = Renrafen.ApiClient;
using IService = Renrafen.ToolBox.IService;

namespace App.Messaging
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 消息轮询类
    /// </summary>
    internal class MessagePoller : IMessageService, IServiceBase
    {
        #region 变量

        /// <summary>
        /// 基础服务
        /// </summary>
        private IMessageDao _baseService;

        /// <summary>
        /// 是否在监控
        /// </summary>
        private bool _isListening;

        /// <summary>
        /// 是否第一次查询
        /// </summary>
        private bool _isFrist;

        /// <summary>
        /// 有消息时
        /// </summary>
        private IService.HaveGetMsgHandler _haveNewMsg;

        /// <summary>
        /// 轮询接口
        /// </summary>
        private IService.HaveGetMsgPollingHandler _haveNewMsgPolling;

        /// <summary>
        /// AppID
        /// </summary>
        private string _appId;

        /// <summary>
        /// 对时总数
        /// </summary>
        private int _sendTime;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="baseService">基础服务</param>
        public MessagePoller(IMessageDao baseService)
            : base()
        {
            this._baseService = null;
            this._isListening = false;
            this._isFrist = true;
            this._appId = null;
            this._sendTime = 0;

            this._baseService = baseService;
        }
        #endregion

        #region 实现接口
        /// <summary>
        /// 启动监控
        /// </summary>
        public void Start()
        {
            if (!this._isListening)
            {
                this._isListening = true;
                Thread t = new Thread(this.DoWork);
                t.IsBackground = true;
                t.Start();
            }
        }

        /// <summary>
        /// 停止监控
        /// </summary>
        public void Stop()
        {
            this._isListening = false;
        }
        #endregion

        #region 处理事件
        /// <summary>
        /// 有新消息
        /// </summary>
        public event IService.HaveGetMsgHandler HaveGetMsg
        {
            add
            {
                _haveNewMsg += value;
            }
            remove
            {
                _haveNewMsg -= value;
            }
        }

        /// <summary>
        /// 轮询接口
        /// </summary>
        public event IService.HaveGetMsgPollingHandler HaveGetMsgPolling
        {
            add
            {
                _haveNewMsgPolling += value;
            }
            remove
            {
                _haveNewMsgPolling -= value;
            }
        }

        /// <summary>
        /// 触发有新消息
        /// </summary>
        /// <param name="msgList">消息集合</param>
        private void DoHaveGetMsg(IList<Sys_msg> msgList)
        {
            if (this._haveNewMsg != null)
            {
                this._haveNewMsg(msgList);
            }
        }

        /// <summary>
        /// 触发查询结果
        /// </summary>
        /// <param name="msgList">消息集合</param>
        private void DoHaveGetMsgMsgPolling(IList<Sys_msg> msgList)
        {
            if (this._haveNewMsgPolling != null)
            {
                this._haveNewMsgPolling(msgList);
            }
        }
        #endregion

        #region 获取用户验证串
        /// <summary>
        /// 获取AppID
        /// </summary>
        protected string LoadClientId()
        {
            if (string.IsNullOrEmpty(this._appId))
            {
                this._appId = AppConfig.GetConfig("AppSetting", "AppID", @"tool");
            }
            return this._appId;
        }

        /// <summary>
        /// 获取用户验证串
        /// <returns>用户验证串</returns>
        /// </summary>
        protected string LoginAndGetSequence()
        {
            string userName = CommonUtil.Base64.FromBase64(CommonUtil.Base16.FromBase16(""));
            string passWord = CommonUtil.Base64.FromBase64(CommonUtil.Base16.FromBase16(""));
            string sequence = string.Empty;

            ApiClient.Request.Login.LoginRequest req = new ApiClient.Request.Login.LoginRequest(this.LoadClientId());
            req.UserName = userName;
            req.Password = CommonUtil.MD5Crypt.Encrypt(passWord);
            ApiClient.Response.Login.LoginResponse resp = req.GetResponse();
            if (resp.IsOk)
            {
                sequence = resp.Sequence;
            }
            return sequence;
        }
        #endregion

        #region 执行函数

        #region GetMsgNew
        /// <summary>
        /// 获取消息
        /// </summary>
        private void DoGetMsgTask()
        {
            try
            {
                DateTime lastGet = this._baseService.GetLastGetTime();
                GetUserMsgsResponse resp = UserService.GetUserMsgsNew(4559, this.LoginAndGetSequence(), lastGet, "");
                if (resp.IsOk)
                {
                    if (resp.MsgList != null)
                    {
                        if (resp.MsgList.Length > 0)
                        {
                            IList<Sys_msg> retMsgList = new List<Sys_msg>();
                            Sys_msg dbMsg = null;
                            foreach (Msg msg in resp.MsgList)
                            {
                                dbMsg = new Sys_msg();
                                dbMsg.Content = msg.Content;
                                dbMsg.Crtdate = CommonUtil.DataConvert.ToDateTime( msg.CrtDate);
                                dbMsg.Id = msg.Id;
                                dbMsg.Isdo = msg.IsDo;
                                dbMsg.Isread = msg.IsRead;
                                dbMsg.Isreaddel = msg.IsReadDel;
                                dbMsg.Issenddel = msg.IsSendDel;
                                dbMsg.Receiver = msg.Receiver;
                                dbMsg.Reid = msg.ReId;
                                dbMsg.Sender = msg.Sender;
                                dbMsg.Sendername = msg.SenderName;
                                dbMsg.Title = msg.Title;
                                this._baseService.InsertOrUpdateMsg(dbMsg);
                                retMsgList.Add(dbMsg);
                            }
                            this.DoNewMsg(retMsgList);
                        }
                    }

                    this._baseService.UpdateLastGetTime(CommonUtil.DataConvert.ToDateTime( resp.LastUpdateTime));
                }
                else
                {
                    CommonUtil.Log.WriteLog("获取消息失败:" + resp.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("获取消息失败:" + ex);
            }
        }
        #endregion

        #region 获取推送消息
        /// <summary>
        /// 获取推送消息
        /// </summary>
        private void GetPollingMsg()
        {
            try
            {
                DateTime lastGet = this._baseService.GetMsgPollingLastGetTime();
                GetUserMsgsResponse resp = MsgPollingService.MsgPollingGet(lastGet.ToString("yyyy-MM-dd HH:mm:ss"));
                if (resp.IsOk)
                {
                    IList<Sys_msg> retMsgList = new List<Sys_msg>();
                    if (resp.MsgList != null)
                    {
                        if (resp.MsgList.Length > 0)
                        {
                            Sys_msg dbMsg = null;
                            foreach (Msg msg in resp.MsgList)
                            {
                                if (msg.IsDo != 1)
                                {
                                    dbMsg = new Sys_msg();
                                    dbMsg.Content = msg.Content;
                                    dbMsg.Crtdate = CommonUtil.DataConvert.ToDateTime( msg.CrtDate);
                                    dbMsg.Id = msg.Id;
                                    dbMsg.Isdo = msg.IsDo;
                                    dbMsg.Receiver = msg.Receiver;
                                    dbMsg.Title = msg.Title;
                                    this._baseService.InsertOrUpdateMsg(dbMsg);
                                }
                                else
                                {
                                    this._baseService.DeleteMsgPollingMsg(msg.Id);
                                }
                            }
                            retMsgList = this._baseService.GetMsgPollingLatestMsg();
                            this.AddNewLabelPolling(retMsgList);
                        }
                        else
                        {
                            if (this._isFrist)
                            {
                                this._isFrist = false;
                                retMsgList = this._baseService.GetMsgPollingLatestMsg();
                                this.AddNewLabelPolling(retMsgList);
                            }
                        }
                    }
                    else
                    {
                        if (this._isFrist)
                        {
                            this._isFrist = false;
                            retMsgList = this._baseService.GetMsgPollingLatestMsg();
                            this.AddNewLabelPolling(retMsgList);
                        }
                    }
                    this._baseService.UpdateMsgPollingLastGetTime(CommonUtil.DataConvert.ToDateTime( resp.LastUpdateTime));
                }
                else
                {
                    CommonUtil.Log.WriteLog("获取消息失败:" + resp.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("获取消息失败:" + ex);
            }
        }
        #endregion

        #region 标记读消息
        /// <summary>
        /// 标记读消息
        /// </summary>
        private void DoReadMsg()
        {
            try
            {
                int[] msgs = null;
                IList<Sys_msgRead> dbMsgList = this._baseService.GetMsgReads();
                if (dbMsgList != null && dbMsgList.Count > 0)
                {
                    msgs = new int[dbMsgList.Count];
                    for (int i = 0; i < dbMsgList.Count; i++)
                    {
                        msgs[i] = dbMsgList[i].Msgid;
                    }
                    this._baseService.DeleteMsgRead(dbMsgList);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("标记读失败:" + ex);
            }
        }
        #endregion

        #region 日志
        /// <summary>
        /// 日志
        /// </summary>
        private void DoSysLog()
        {
            try
            {
                IList<Sys_sysLog> dbLogs = this._baseService.GetSysLogList();
                if (dbLogs != null && dbLogs.Count > 0)
                {
                    foreach (Sys_sysLog dbLog in dbLogs)
                    {
                        YCHLogService.UpdateLog( dbLog);
                    }
                    this._baseService.DelLog(dbLogs);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("标记读失败:" + ex);
            }
        }
        #endregion

        #region DoWork
        /// <summary>
        /// DoWork
        /// </summary>
        private void DoWork()
        {
            Thread.Sleep(5000);
            this._sendTime = 300;
            while (this._isListening)
            {
                if (this._sendTime >= 300)
                {
                    try
                    {
                        this.DoGetMsgTask();
                        this.GetPollingMsg();
                        this.DoReadMsg();
                    }
                    catch (Exception ex)
                    {
                        CommonUtil.Log.WriteLog("工作流出错:" + ex);
                    }
                    finally
                    {
                        this._sendTime = 0;
                    }
                }
                else
                {
                    this._sendTime++;
                }
                Thread.Sleep(2000);
            }
            System.Threading.Thread.CurrentThread.Abort();
        }
        #endregion

        #region 添加标签
        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="msgList">消息集合</param>
        private delegate void MessageListDelegate(IList<Sys_msg> msgList);

        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="msgList">消息集合</param>
        private void DoNewMsg(IList<Sys_msg> msgList)
        {
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                ToolServer.InvokeLabel.Invoke( new MessageListDelegate(this.DoHaveGetMsg), new object[] { msgList });
            }
            else
            {
                this.DoHaveGetMsg(msgList);
            }
        }
        #endregion

        #region 添加标签
        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="msgList">消息集合</param>
        private void AddNewLabelPolling(IList<Sys_msg> msgList)
        {
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                ToolServer.InvokeLabel.Invoke(new MessageListDelegate(this.DoHaveGetMsgMsgPolling), new object[] { msgList });
            }
            else
            {
                this.DoHaveGetMsgMsgPolling(msgList);
            }
        }
        #endregion
        #endregion
    }
}
