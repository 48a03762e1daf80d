namespace App.ErrorReporting
{
    using Renrafen.ToolBox.Common;
    using System;
    using System.Collections.Generic;

    internal interface IErrorReportService : IServiceBase
    {
        void SendErrorInfo(Exception ex, string errorType);
        string GetLatestUseTool();
        Dictionary<string, string> GetAllClientTool();
    }
}
