using System;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Service;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.Service
{
    /// <summary>
    /// 把本地的操作日志上传到服务器
    /// </summary>
    public static class YCHLogService
    {
        public static void UpdateLog(Sys_sysLog log)
        {
            BaseResponse resp = UserService.UploadSysLog(log.Userid, log.Url, log.Method, log.Createtime, log.Tradeids);
            if (!resp.IsOk)
            {
                throw new Exception("上传日志失败：" + resp.ErrorMessage);
            }
        }
    }
}
