using Autofac;
using Autofac.Builder;
using jalrero.PDDZhuliCreatVideo.IDao;
using jalrero.PDDZhuliCreatVideo.Dao;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliCreatVideo.Register
{
    public class DaoRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolDao>().As<IToolDao>();
            builder.Register<OrderListDao>().As<IOrderListDao>();
        }
    }
}
