using Autofac;
using Autofac.Builder;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.Presenter;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliItem.Register
{
    public class PresenterRegister : IRegisterBase
    {
        /// <summary>
        /// Each presenter is reachable only through the interface named in As, so callers must
        /// request that interface, not the concrete class.
        /// </summary>
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<ToolPresenter>().As<IToolPresenter>();
            // Fully qualified to bind the IStartOrderPrintPresenter declared in the Presenter
            // namespace; a same-named interface in IPresenter gets no registration from this line.
            builder.Register<StartOrderPrintPresenter>().As<jalrero.PDDZhuliItem.Presenter.IStartOrderPrintPresenter>();
            builder.Register<UploadPresenter>().As<IUploadPresenter>();
            builder.Register<OrderListPresenter>().As<IOrderListPresenter>();
            builder.Register<CheckItemPresenter>().As<ICheckItemPresenter>();
            builder.Register<SaveTaobaoPresenter>().As<ISaveTaobaoPresenter>();
            builder.Register<SaveAliPresenter>().As<ISaveAliPresenter>();
            builder.Register<SavePDDPresenter>().As<ISavePDDPresenter>();
            builder.Register<SaveVVICPresenter>().As<ISaveVVICPresenter>();
            builder.Register<SaveWDPresenter>().As<ISaveWDPresenter>();
            builder.Register<Save17ZWDPresenter>().As<ISave17ZWDPresenter>();
            builder.Register<SaveWSYPresenter>().As<ISaveWSYPresenter>();
            builder.Register<SaveJDPresenter>().As<ISaveJDPresenter>();
            builder.Register<CopyTBShopPresenter>().As<ICopyTBShopPresenter>();
            builder.Register<CopyVDianShopPresenter>().As<ICopyVDianShopPresenter>();
            builder.Register<PDDItemPresenter>().As<IPDDItemPresenter>();
            builder.Register<SaveEntityPresenter>().As<ISaveEntityPresenter>();
            builder.Register<RenewUploadPresenter>().As<IRenewUploadPresenter>();
            builder.Register<GetItemUrlPresenter>().As<IGetItemUrlPresenter>();
            builder.Register<SaveKLPresenter>().As<ISaveKLPresenter>();
        }
    }
}
