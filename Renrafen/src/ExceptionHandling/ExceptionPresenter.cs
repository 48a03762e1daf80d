namespace ExceptionHandling
{
    using DevExpress.XtraEditors;
    using App.DbMaintenance;
    using ConfirmPresenter;
    using ConfirmView;
    using Renrafen.CommonUtil;
    using Renrafen.ToolBox.Common;
    using Renrafen.ToolBox.Engine;
    using Renrafen.ToolBox.Tool;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;

    internal class ExceptionPresenter : IConfirmPresenter, IPresenterBase
    {
        private App.ErrorReporting.IErrorReportService errorReportService;
        private IConfirmView confirmView;
        private static IList<Exception> handledExceptions = new List<Exception>();

        public ExceptionPresenter(App.ErrorReporting.IErrorReportService reportService,
                    IConfirmView view)
        {
            errorReportService = null;
            confirmView = null;
            errorReportService = reportService;
            confirmView = view;
            confirmView.Presenter = this;
        }

        public void Start()
        {
            Application.ThreadException +=
                new ThreadExceptionEventHandler(OnThreadException);
            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(OnUnhandledException);
        }

        public void OnConfirm(bool confirmed, Exception exception, string message)
        {
            if (confirmed)
            {
                errorReportService.SendErrorInfo(exception, message);
            }
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                Exception exception = args.ExceptionObject as Exception;
                if (exception == null)
                {
                    if (args.ExceptionObject != null)
                    {
                        Log.WriteLog("UnhandledHandler：检测到出现未知类型的异常： " + args.ExceptionObject.ToString());
                        errorReportService.SendErrorInfo(null,
                            "UnhandledHandler：检测到出现未知类型的异常： "
                            + args.ExceptionObject.ToString());
                    }
                    else
                    {
                        Log.WriteLog("UnhandledHandler在处理异常时，传递的异常与捕捉的异常均为null");
                    }
                }
                else
                {
                    if (exception is BaseEngineException)
                    {
                        if (exception.InnerException == null)
                        {
                            Log.ErrorHandler("BaseEngineException异常", exception);
                            errorReportService.SendErrorInfo(exception, "ThreadExceptionHandler：接收到"
                                + "引擎异常，并发送到服务器。");
                        }
                        else
                        {
                            Log.ErrorHandler("BaseEngineException异常",
                                exception.InnerException);
                            errorReportService.SendErrorInfo(exception.InnerException, "ThreadExceptionHandler：接收到"
                                    + "引擎异常，并发送到服务器。");
                        }
                    }
                    else if (exception is ThreadAbortException)
                    {
                        // Log and upload nothing.
                    }
                    else
                    {
                        Log.ErrorHandler("ThreadExceptionHandler捕获到Exception异常", exception);

                        if (exception is OutOfMemoryException)
                        {
                            RestartWithTool(exception.StackTrace + exception.Message);
                        }
                        else if (!string.IsNullOrEmpty(exception.Message))
                        {
                            if (exception.Message.IndexOf("errorHappen_01") >= 0)
                            {
                                RestartWithTool(exception.StackTrace + exception.Message);
                            }
                            else
                            {
                                errorReportService.SendErrorInfo(exception, "ThreadExceptionHandler：接收到"
                                    + "引擎异常，并发送到服务器。");
                            }
                        }
                        else
                        {
                            errorReportService.SendErrorInfo(exception, "ThreadExceptionHandler：接收到"
                                    + "引擎异常，并发送到服务器。");
                        }
                    }
                }
            }
            catch (Exception handlerError)
            {
                try
                {
                    Log.ErrorHandler("UnhandledHandler自身发生异常", handlerError);
                }
                catch
                {
                }
                finally
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs args)
        {
            try
            {
                if (args.Exception != null)
                {
                    foreach (Exception handled in handledExceptions)
                    {
                        if (handled.Message == args.Exception.Message && handled.StackTrace == args.Exception.StackTrace)
                        {
                            return;
                        }
                    }

                    handledExceptions.Add(args.Exception);
                }

                if (args.Exception is BaseEngineException)
                {
                    if (args.Exception.InnerException == null)
                    {
                        Log.ErrorHandler("未知线程异常", args.Exception);
                    }
                    else
                    {
                        Log.ErrorHandler("未知线程异常", args.Exception.InnerException);
                    }

                    XtraMessageBox.Show(args.Exception.Message);
                }
                else
                {
                    Log.ErrorHandler("未知线程异常", args.Exception);

                    if (args.Exception != null)
                    {
                        if (args.Exception is OutOfMemoryException)
                        {
                            XtraMessageBox.Show("程序可能出现了严重错误，需要关闭并重启，程序将收集此错误信息并发送给IT团队" + Environment.NewLine + "OutOfMemoryException");
                            // 自动捕获OutOfMemoryException错误.
                            RestartWithTool(args.Exception.StackTrace);
                        }
                        else if (!string.IsNullOrEmpty(args.Exception.Message))
                        {
                            if (args.Exception.Message.IndexOf("errorHappen_01") >= 0
                             || args.Exception.Message.IndexOf("searchAcco") >= 0)
                            {
                                XtraMessageBox.Show("程序可能出现了严重错误，需要关闭并重启，程序将收集此错误信息并发送给IT团队" + Environment.NewLine + "OutOfMemoryException");
                                // 自动捕获锁定错误.
                                RestartWithTool(args.Exception.StackTrace + args.Exception.Message);
                                return;
                            }
                            else if (IsDbSchemaError(args.Exception.StackTrace + args.Exception.Message))
                            {
                                // 检查并升级数据库
                                UpgradeDatabase(args.Exception.StackTrace + args.Exception.Message);
                                XtraMessageBox.Show("程序可能出现了严重错误，可能是工具数据库版本需要升级，程序将收集此错误信息并自动检查并升级数据库" + Environment.NewLine + "数据库版本过旧，需要升级");
                                return;
                            }
                            else if (args.Exception.Message.IndexOf("haveObj") < 0
                                    && args.Exception.Message.IndexOf("noCur", StringComparison.OrdinalIgnoreCase) < 0
                                     && args.Exception.Message.IndexOf("invHandleData", StringComparison.OrdinalIgnoreCase) < 0
                                     && args.Exception.Message.IndexOf("ProDataErr", StringComparison.OrdinalIgnoreCase) < 0)
                            {
                                confirmView.ShowUseDialog(args.Exception);
                            }
                        }
                    }
                }
            }
            catch (Exception handlerError)
            {
                try
                {
                    Log.ErrorHandler("ThreadExceptionHandler自身发生异常", handlerError);
                    XtraMessageBox.Show("程序写日志错误，检查日志可能需要清理硬盘空间或修复硬盘故障", "运行时异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch
                {
                }
                finally
                {
                    Process.GetCurrentProcess().Kill();
                }
            }
        }

        private bool IsDbSchemaError(string errorText)
        {
            if (string.IsNullOrEmpty(errorText))
            {
                return false;
            }

            if (errorText.IndexOf("18140D43461500151307180E071E530E0813051D1817001E5817", StringComparison.OrdinalIgnoreCase) >= 0
                || errorText.IndexOf("18140D43421B04150D172F1F170D", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if (errorText.IndexOf("20400F4700040C0A151406", StringComparison.OrdinalIgnoreCase) >= 0
                && errorText.IndexOf("3B1C100B06150D", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            if (errorText.IndexOf("321308160A051B311F070E00111C174E060E004E091104031C", StringComparison.OrdinalIgnoreCase) >= 0
                && errorText.IndexOf("321308160A051B5C0F01131008081E1B11", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            return false;
        }

        private void UpgradeDatabase(string errorText)
        {
            bool repaired = false;
            RepairToolDb(errorText, out repaired);
            if (!repaired)
            {
                RepairDbSchema();
            }
        }

        private void RepairDbSchema()
        {
            IDbMaintenancePresenter presenter =
                ObjectGetter.GetPresenter<IDbMaintenancePresenter>();
            presenter.RepaireDbSchema();
        }

        private void RepairToolDb(string errorText, out bool repaired)
        {
            repaired = false;
            string toolName = FindClientTool(errorText);

            Dictionary<string, string> toolSqlXml = ToolServer.UpgradeToolDb.GetToolSqlXmlDic();
            foreach (KeyValuePair<string, string> entry in toolSqlXml)
            {
                string connectionString = string.Empty;
                if (!string.IsNullOrEmpty(toolName))
                {
                    if (toolName.ToLower().CompareTo(entry.Key.ToLower()) == 0)
                    {
                        connectionString = ToolServer.GetDbConnString(toolName);
                        ToolServer.UpgradeToolDb.RepaireToolDbSchema(connectionString, entry.Value);
                        repaired = true;
                        break;
                    }
                }
                else
                {
                    if (errorText != null && errorText.IndexOf("960F0F040216130415070C5E10", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        repaired = true;
                    }

                    connectionString = ToolServer.GetDbConnString(entry.Key);
                    ToolServer.UpgradeToolDb.RepaireToolDbSchema(connectionString, entry.Value);
                }
            }
        }

        private string FindClientTool(string errorText)
        {
            if (string.IsNullOrEmpty(errorText))
            {
                return string.Empty;
            }

            Dictionary<string, string> clientTools = errorReportService.GetAllClientTool();
            foreach (KeyValuePair<string, string> tool in clientTools)
            {
                if (errorText.IndexOf(tool.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return tool.Key;
                }
            }

            return string.Empty;
        }

        private void RestartWithTool(string errorText)
        {
            string toolName = FindClientTool(errorText);
            if (string.IsNullOrEmpty(toolName))
            {
                toolName = errorReportService.GetLatestUseTool();
            }

            StartApplication(toolName);
        }

        private void StartApplication(string toolName)
        {
            string arguments = CurrentLoginUser.UserName + "3C"
                + RijndaelCrypt.EncryptTo(CurrentLoginUser.Sequence) + "3C" + toolName + "3007070D0204";
            Process process = new Process();
            process.StartInfo.FileName = Application.ExecutablePath;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.UseShellExecute = true;
            process.Start();
        }
    }
}
