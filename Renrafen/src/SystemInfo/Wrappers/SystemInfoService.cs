using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;
using SysInfoData;
using SysInfoService;

namespace SystemInfo.Wrappers
{
    internal class SystemInfoService : ISysInfoService, IServiceBase
    {
        #region 构造函数

        /// <summary>
        /// DI
        /// </summary>
        public SystemInfoService(ISysInfoDao bll)
        {
            _bll = bll;
        }

        #endregion

        #region 成员变量

        private ISysInfoDao _bll = null;

        #endregion

        #region 基础方法
        /// <summary>
        /// 系统类目集合
        /// </summary>
        /// <returns></returns>
        public IList<Sys_sysInfo> GetSysInfos()
        {
            return _bll.GetSysInfos();
        }

        /// <summary>
        /// 系统类目按id搜索
        /// </summary>
        /// <returns></returns>
        public Sys_sysInfo GetSysInfoById(int id)
        {
            return _bll.GetSysInfoById(id);
        }

        #endregion
    }
}
