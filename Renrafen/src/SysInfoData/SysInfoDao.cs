using System.Collections.Generic;
using ConfigAccess;
using Newtonsoft.Json;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using SysInfoData;

namespace SysInfoData
{
    class SysInfoDao : AppConfigBase, ISysInfoDao, IDaoBase
    {
        public IList<Sys_sysInfo> GetSysInfos()
        {
            string where = "1=1 order by Id";
            object[] paras = null;
            paras = new object[] { 0 };
            return CreateSession().GetEntityListByWhere<Sys_sysInfo>(where, paras);
        }

        public Sys_sysInfo GetSysInfoById(int id)
        {
            return CreateSession().GetEntityByKey<Sys_sysInfo>(id);
        }
    }
}
