using Autofac;
using Autofac.Builder;
using jalrero.PDDZhuliItem.IDao;
using jalrero.PDDZhuliItem.Dao;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliItem.Register
{
    public class DaoRegister : IRegisterBase
    {
        /// <summary>
        /// Binds each data-access class to its interface, so consumers resolve them by interface.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolDao>().As<IToolDao>();
            builder.Register<OrderListDao>().As<IOrderListDao>();
            builder.Register<PDDItemDao>().As<IPDDItemDao>();
        }
    }
}
