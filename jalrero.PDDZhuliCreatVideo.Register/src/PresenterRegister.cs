using Autofac;
using Autofac.Builder;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using jalrero.PDDZhuliCreatVideo.Presenter;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliCreatVideo.Register
{
    public class PresenterRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolPresenter>().As<IToolPresenter>();
            builder.Register<StartOrderPrintPresenter>().As<IStartOrderPrintPresenter>();
            builder.Register<UploadPresenter>().As<IUploadPresenter>();
            builder.Register<OrderListPresenter>().As<IOrderListPresenter>();
        }
    }
}
