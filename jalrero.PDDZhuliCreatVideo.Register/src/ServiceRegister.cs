using Autofac;
using Autofac.Builder;
using jalrero.PDDZhuliCreatVideo.IService;
using jalrero.PDDZhuliCreatVideo.Service;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliCreatVideo.Register
{
    public class ServiceRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolService>().As<IToolService>();
            builder.Register<OrderListService>().As<IOrderListService>();
        }
    }
}
