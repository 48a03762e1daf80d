using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;

namespace SysInfoService
{
    internal interface ISysInfoService : IServiceBase
    {
        IList<Sys_sysInfo> GetSysInfos();

        Sys_sysInfo GetSysInfoById(int id);
    }
}
