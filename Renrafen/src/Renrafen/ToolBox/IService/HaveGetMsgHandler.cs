using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IService
{
    public delegate void HaveGetMsgHandler(IList<Sys_msg> msgList);

    /// <summary>
    /// This has the same signature as HaveGetMsgHandler but is a distinct type. An instance of one
    /// cannot be assigned to the other.
    /// </summary>
    public delegate void HaveGetMsgPollingHandler(IList<Sys_msg> msgList);
}
