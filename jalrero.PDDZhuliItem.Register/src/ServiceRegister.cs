using Autofac;
using Autofac.Builder;
using jalrero.PDDZhuliItem.IService;
using jalrero.PDDZhuliItem.Service;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliItem.Register
{
    public class ServiceRegister : IRegisterBase
    {
        /// <summary>
        /// Binds each service class to its interface; registering an interface twice makes Autofac
        /// resolve the later one.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolService>().As<IToolService>();
            builder.Register<OrderListService>().As<IOrderListService>();
            builder.Register<PDDItemService>().As<IPDDItemService>();
        }
    }
}
