using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using SysInfoService;
using System.Collections.Generic;
using System.Drawing;

namespace SysInfoProviders
{
    /// <summary>
    /// Exposes ISysInfoService data through ISysData and builds image-carrying beans from it.
    /// </summary>
    class SysInfoProvider:ISysData
    {
        private ISysInfoService _sysService;

        public SysInfoProvider(ISysInfoService sysService)
        {
            _sysService = sysService;
        }

        public IList<Sys_sysInfo> GetSysInfos()
        {
            return _sysService.GetSysInfos();
        }

        public Sys_sysInfo GetSysInfoById(int id)
        {
            return _sysService.GetSysInfoById(id);
        }

        /// <summary>
        /// Returns one bean per system entry, in the order GetSysInfos gives. An empty list yields
        /// an empty result.
        /// </summary>
        public IList<BeanWithImg> GetSysInfoBeanImgs()
        {
            IList<BeanWithImg> dataSource = new List<BeanWithImg>();
            IList<Sys_sysInfo> sysList = _sysService.GetSysInfos();
            BeanWithImg item = null;
            System.Drawing.Image img = null;
            for (int i = 0; i < sysList.Count; i++)
            {
                // Looks up one image per entry by Id. The same Id is then passed to the bean as
                // text.
                img = ToolServer.GetSysImg(sysList[i].Id);
                item = new BeanWithImg(sysList[i].Name, sysList[i].Id.ToString(), img);
                dataSource.Add(item);
            }
            return dataSource;
        }
    }
}
