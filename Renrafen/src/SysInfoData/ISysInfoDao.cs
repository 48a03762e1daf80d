using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;

namespace SysInfoData
{
    internal interface ISysInfoDao : IDaoBase
    {
        IList<Sys_sysInfo> GetSysInfos();
        Sys_sysInfo GetSysInfoById(int p);
    }
}
