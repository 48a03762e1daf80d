using System;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using System.Threading;
using Renrafen.ApiClient.Service;
using Renrafen.ToolBox.DbEntity;

namespace App.KeepAlive
{
    /// <summary>
    /// 用户在线确认服务
    /// </summary>
    class OnlineKeepAliveService : App.ServiceLifecycle.IMessagePollingService, IServiceBase
    {

        private bool boolInit;//开始执行
        private int nTimerMills;

        /// <summary>
        /// 构造函数
        /// </summary>
        public OnlineKeepAliveService()
        {
            boolInit = false;
            nTimerMills = 0;
        }


        /// <summary>
        /// 开始服务
        /// </summary>
        public void Start()
        {
            if (boolInit)
            {
                return;
            }

            boolInit = true;
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        public void Stop()
        {
            boolInit = false;
        }

        /// <summary>
        /// 服务
        /// </summary>
        private void ServiceLoop()
        {
            while (boolInit)
            {
                //定时确认用户在线
                if (nTimerMills < 600)//10分钟
                {
                    nTimerMills++;
                }
                else
                {
                    //确认
                    try
                    {
                        UserService.OnlineConfirm(CurrentLoginUser.Sequence);
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog("用户在线确认失败：" + ex);
                    }
                    finally
                    {
                        //归0
                        nTimerMills = 0;
                    }
                }
                //睡眠1000毫秒
                Thread.Sleep(1000);
            }

            Thread.CurrentThread.Abort();
        }

 
    }
}
