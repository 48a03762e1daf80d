using jalrero.PDDZhuliCreatVideo.IDao;
using jalrero.PDDZhuliCreatVideo.IService;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliCreatVideo.Service
{
    public class ToolService : IToolService, IServiceBase
    {
        private IToolDao _dao;
        public ToolService(IToolDao dao) { _dao = dao; }

        /// <summary>
        /// 工具的基础数据：本工具没有要更新的
        /// </summary>
        public void StartUpdateBaseData()
        {
        }

        public void AddvideoStatus()
        {
            _dao.AddvideoStatus();
        }
    }
}
