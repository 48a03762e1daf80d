using Autofac.Builder;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// 注册主持类
    /// </summary>
    public class PresenterRegister : IRegisterBase
    {
        public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<global::ProgramStartup.ProgramPresenter>().As<global::Renrafen.ToolBox.IPresenter.IProgramPresenter>();
            builder.Register<global::SkinManagement.SkinPresenter>().As<global::SkinPresenters.ISkinPresenter>().SingletonScoped();
            builder.Register<global::ExceptionHandling.ExceptionPresenter>().As<global::ConfirmPresenter.IConfirmPresenter>();
            builder.Register<global::App.DbUpdate.DbUpdatePresenter>().As<global::App.DbMaintenance.IDbMaintenancePresenter>();
            builder.Register<global::App.Login.LoginPresenter>().As<global::App.LoginForm.ILoginFormPresenter>();
            builder.Register<global::App.Upgrade.Presentation.UpgradePresenter>().As<global::StartablePresenter.IStartablePresenter>();
            builder.Register<global::UpdateProgress.UpdateProgressPresenter>().As<global::BackgroundUpdate.IBackgroundUpdatePresenter>();
            builder.Register<global::App.ToolBox.Presenters.ToolBoxPresenter>().As<global::App.MainFrame.IMainFramePresenter>().SingletonScoped();
            builder.Register<global::MessageCenter.MessagePresenter>().As<global::App.MessageCenter.IMessagePresenter>().SingletonScoped();
            builder.Register<global::App.MessageReminder.MsgRemindPresenter>().As<global::Renrafen.ToolBox.IPresenter.IMsgRemindPresenter>();
            builder.Register<global::DownloadPresenter>().As<global::App.DownloadUpgrade.IDownloadUpgradePresenter>().SingletonScoped();
            builder.Register<global::ToolViewLocating.ToolViewLocator>().As<global::ToolViewPresenter.IToolViewPresenter>();
            builder.Register<global::ToolUpdating.ToolUpdatePresenter>().As<global::App.ProgressPresenters.IProgressPresenter>();
            builder.Register<global::ShopSetting.SetViewPresenter>().As<global::ShopSavePresenter.IShopSavePresenter>();
            builder.Register<global::App.OutCode.ToolBoxPresenter>().As<global::StartPresenter.IStartPresenter>();
            builder.Register<global::ExitPrompt.ExitPromptPresenter>().As<global::App.StartupRun.IStartupPresenter>();
            builder.Register<global::DialogHost.FormPresenter>().As<global::StartupPresenters.IStartupPresenter>();
            builder.Register<global::StartPagePresenters.StartPagePresenter>().As<global::StartPagePresenters.IStartPagePresenter>();
            builder.Register<global::OrderLinks.OrderPresenter2>().As<global::OrderPresenter.IOrderPresenter>();
            builder.Register<global::ToolLaunching.ToolLaunchPresenter>().As<global::App.ToolSearch.IToolSearchPresenter>();
            builder.Register<global::ToolStartup.ToolPresenter>().As<global::ToolInitPresenters.IToolInitPresenter>();
            builder.Register<global::ToolPresenters.ToolPresenter>().As<global::App.ToolLauncher.IToolLaunchPresenter>();
            builder.Register<global::App.ShopTools.ShopToolPresenter>().As<global::ToolBrowsePresenter.IToolBrowsePresenter>();
            builder.Register<global::SysSortTool.SysSortToolHost>().As<global::ToolOpenPresenter.IToolOpenPresenter>();
            builder.Register<global::BaseDataAdapters.BaseDataProxy>().As<global::Renrafen.ToolBox.Tool.IBaseData>();
            builder.Register<global::ProductData.ProductDataAdapter>().As<global::Renrafen.ToolBox.Tool.IProductData>();
            builder.Register<global::ShopDataProxies.ShopDataProxy>().As<global::Renrafen.ToolBox.Tool.IShopData>();
            builder.Register<global::ConfigData.ConfigDataWrapper>().As<global::Renrafen.ToolBox.Tool.IConfigData>();
            builder.Register<global::SysInfoProviders.SysInfoProvider>().As<global::Renrafen.ToolBox.Tool.ISysData>();
            builder.Register<global::App.Taobao.Api.TaobaoApiAdapter>().As<global::Renrafen.ToolBox.Tool.IAPITaobao>();
            builder.Register<global::ToolHostAdapters.RenrafenToolHost>().As<global::Renrafen.ToolBox.Tool.IRenrafenData>();
            builder.Register<global::PddToolApi>().As<global::Renrafen.ToolBox.Tool.IAPIPDD>();
            builder.Register<global::VDianApi.VDianApiClient>().As<global::Renrafen.ToolBox.Tool.IAPIVDian>();
            builder.Register<global::App.Alibaba.Api.AlibabaApiAdapter>().As<global::Renrafen.ToolBox.Tool.IAPIAlibaba>();
            builder.Register<global::ToolUpgrade.ToolDbUpgrader>().As<global::Renrafen.ToolBox.Tool.IUpgradeToolDb>();
            builder.Register<global::ShopSetPresenter.ShopPresenter2>().As<global::ShopSetPresenter.IShopSetPresenter>();
            builder.Register<global::ShopEditPresenters.ShopEditPresenter>().As<global::ShopPresenters.IShopPresenter>()
                .Named(global::Renrafen.ToolBox.IService.ShopPresenterTypeEnum.ShopPresenter_TB.ToString());
            builder.Register<global::ShopPresentation.ShopEditPresenter>().As<global::ShopPresenters.IShopPresenter>()
                .Named(global::Renrafen.ToolBox.IService.ShopPresenterTypeEnum.ShopPresenter_Alibaba.ToString());
            builder.Register<global::Renrafen.ToolBox.Business.Presenter.Shop.ShopVDianPresenter>().As<global::ShopPresenters.IShopPresenter>().As<global::ShopEditPresenter.IShopEditPresenter>()
                .Named(global::Renrafen.ToolBox.IService.ShopPresenterTypeEnum.ShopPresenter_VDain.ToString());
            builder.Register<global::App.Shops.ShopPresenter2>().As<global::ShopPresenters.IShopPresenter>().As<global::ShopPresenter.IShopPresenter>()
                .Named(global::Renrafen.ToolBox.IService.ShopPresenterTypeEnum.ShopPresenter_Taobao.ToString());
            // the start page's platform 20 (the PDD dialog's "userentry:" shops) adds and opens its shops through the PDD presenter
            builder.Register<global::App.Shops.ShopPresenter2>().As<global::ShopPresenters.IShopPresenter>()
                .Named(global::Renrafen.ToolBox.IService.ShopPresenterTypeEnum.ShopPresenter_MGJ.ToString());
            builder.Register<global::App.Sorting.SortPresenter>().As<global::App.SortSelect.ISortSelectPresenter>();
            builder.Register<global::ShopSort.ShopSortPresenter>().As<global::App.ShopSorts.IShopSortPresenter>();
        }
    }
}
