using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 处理本系统分类相关数据接口类
    /// </summary>
    public interface ISysData
    {
        /// <summary>
        /// Returns BeanWithImg items, the same type used for the shop lists.
        /// </summary>
        IList<BeanWithImg> GetSysInfoBeanImgs();

        IList<Sys_sysInfo> GetSysInfos();

        Sys_sysInfo GetSysInfoById(int sysId);
    }
}
