using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Renrafen.CommonUtil
{
    public static class RegisterCom
    {
        /// <summary>
        /// 用 regsvr32 注册 COM 组件，成功返回 true
        /// </summary>
        public static bool Register(string fileFullName, string company, string productName, string url)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("regsvr32", "/s \"" + fileFullName + "\"");
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process process = Process.Start(info))
                {
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (Win32Exception ex)
            {
                Log.WriteLog("注册组件" + fileFullName + "失败", ex);
                return false;
            }
        }
    }
}
