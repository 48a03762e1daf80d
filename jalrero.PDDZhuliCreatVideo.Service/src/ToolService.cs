using System;
using System.Threading;
using jalrero.PDDZhuliCreatVideo.IDao;
using jalrero.PDDZhuliCreatVideo.IService;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliCreatVideo.Service
{
    public class ToolService : IToolService, IServiceBase
    {
        private IToolDao _dao;
        public ToolService(IToolDao dao) { _dao = dao; }

        public void StartUpdateBaseData()
        {
            Thread thread = new Thread(new ThreadStart(UpdateBaseData));
            thread.IsBackground = true;
            thread.Start();
        }

        private void UpdateBaseData()
        {
            try
            {
                _dao.UpdateShipTemplateName();
            }
            catch (Exception exception)
            {
                Renrafen.CommonUtil.Log.WriteLog("更新快递单模版信息时出现异常", exception);
            }
        }

        public void AddvideoStatus()
        {
            _dao.AddvideoStatus();
        }
    }
}
