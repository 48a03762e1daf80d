using System;
using System.IO;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 把日志写入程序目录下 Log/yyyy-MM-dd.log
    /// </summary>
    public class Log
    {
        private static readonly object lockObj = new object();

        public static void WriteLog(string msg)
        {
            try
            {
                lock (lockObj)
                {
                    string dir = AppConfig.CurrentDomainDirectory + "Log";
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss") + " " + msg + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(null, ex);
        }

        public static void WriteLog(string msg, Exception ex)
        {
            WriteLog((msg == null ? "" : msg.Trim() + ",") + (ex == null ? "" : ex.ToString()));
        }

        /// <summary>
        /// 记录异常，并返回可以显示给用户的错误信息
        /// </summary>
        public static string ErrorHandler(string errorHead, Exception ex)
        {
            WriteLog(errorHead, ex);
            string errorMsg = errorHead == null ? "" : errorHead.Trim() + ",";
            return errorMsg + (ex == null ? "" : ex.Message);
        }
    }
}
