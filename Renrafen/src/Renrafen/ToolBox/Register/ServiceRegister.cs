using System.Runtime.CompilerServices;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Common;
using Autofac.Builder;
using PDDZhuli.Tool;
using Renrafen.ToolBox.Business.Service.ToolServer.PDD;
using SysDataProxies;
using App.AddressData;
using ConfigProxies;
using ConfigService;
using PropertyCaching;
using App.SizeData;
using PropertySync;
using PropertyService;
using MarketplaceSync;
using ShopDataServices;
using SystemInfo.Wrappers;
using SysInfoService;
using ItemService;
using ItemService;
using PictureServices;
using App.PictureService;
using App.Logistics.Shipping;
using ServiceHosts;
using ServiceHostBases;
using FenxiaoService;
using FenxiaoService;
using App.MessageQueue;
using Logistics.Wlb;
using ServiceHosts;
using ExtraApis;
using Services.Waybill;
using WaybillService;
using Tmall.SizeMapping;
using SizeMappingService;
using PddGoodsService;
using SsfxItemService;
using AlibabaApiServices;
using AlibabaOrderServices;
using AlibabaOfferServices;
using AlibabaApiCore;
using OrderApi;
using VdianOrderService;
using ShopAccess;
using App.LoginService;
using Renrafen.ToolBox.Business;
using SaveServices;
using UpgradeChecks;
using SysBaseData;
using SysBaseService;
using ToolUpgradeHost;
using BaseDataSync;
using BaseDataServices;
using ToolLoading;
using ToolAssemblyServices;
using App.ErrorReporting;
using App.ErrorReporting;
using IeCompat;
using App.BrowserSetup;
using App.ToolSearchService;
using ShopTools;
using Sort.Wrappers;
using SortService;
using Shop.SortView.Wrappers;
using ShopSortView;
using ShopListService;
using ShopListService;
using App.ShopAuth;
using ShopCheckers;
using ShopViewServices;
using ShopCheck;
using ShopCheckables;
using ShopChecking;
using ShopOrderSync;
using OrderSyncContracts;
using ToolServices;
using App.ExitSettings;
using AlertSettingsService;
using App.KeepAlive;
using App.ServiceLifecycle;
using WindowAutomation;
using StartStopService;
using ShopDbRepair;
using DbRepairService;
using OrderUrls;
using App.OrderCheck;
using App.Messaging;
using MessageService;
using MsgServices;

namespace Renrafen.ToolBox.Register
{
    /// <summary>
    /// 注册服务
    /// </summary>
    public class ServiceRegister : IRegisterBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public void AddRegister(ContainerBuilder builder)
        {
            builder.Register<SysDataForwarder>().As<IAddressService>();
            builder.Register<ConfigServiceAdapter>().As<IConfigService>();
            builder.Register<PropertyCacheService>().As<ISizeService>().SingletonScoped();
            builder.Register<PropertySyncService>().As<IPropertyService>().SingletonScoped();
            builder.Register<MarketplaceSyncService>().As<IShopDataService>();
            builder.Register<SystemInfoService>().As<ISysInfoService>();
            builder.Register<ItemService2>().As<IItemService>();
            builder.Register<PictureService2>().As<IPictureService>();
            builder.Register<TradeService>().As<LogisticsService.ILogisticsService>();
            builder.Register<ServiceHost>().As<ServiceHostBase>();
            builder.Register<FenxiaoGateway>().As<IFenxiaoService>();
            builder.Register<Services.Tmc.MessageService2>().As<IMessageQueueService>();
            builder.Register<LogisticsService2>().As<LogisticsServices.ILogisticsService>();
            builder.Register<ShopServiceHost>().As<IExtraApi>();
            builder.Register<WaybillService2>().As<IWaybillService>();
            builder.Register<TmallSizeMappingService>().As<ISizeMappingService>();
            builder.Register<APIPDDItemService>().As<IPddGoodsService>();
            builder.Register<APISSFXService>().As<ISsfxItemService>();
            builder.Register<AlibabaTradeOrderService>().As<IAlibabaOrderService>();
            builder.Register<AlibabaOfferGateway>().As<IOfferService>();
            builder.Register<OrderApiService>().As<IVdianOrderService>();
            builder.Register<LoginService2>().As<ILoginService>();
            builder.Register<PasswordService>().As<ISaveService>();
            builder.Register<UpgradeChecker>().As<UpgradeServices.IUpgradeService>();
            builder.Register<BaseDataUpdater>().As<ISysBaseService>();
            builder.Register<App.ToolCatalog.ToolCatalogService>().As<ToolInfo.IToolService>();
            builder.Register<UpgradeServiceProxy>().As<UpgradeService.IUpgradeService>().SingletonScoped();
            builder.Register<BaseDataSyncWorker>().As<IBaseDataService>();
            builder.Register<ToolAssemblyLoader>().As<IToolAssemblyService>().SingletonScoped();
            builder.Register<ClientInfoProvider>().As<IErrorReportService>().SingletonScoped();
            builder.Register<IeInfoUpdater>().As<IBrowserSetupService>();
            builder.Register<ToolSearchServices.ToolCatalogService>().As<IToolSearchService>();
            builder.Register<ShopToolService>().As<ShopServices.IShopService>();
            builder.Register<SortService2>().As<ISortService>().SingletonScoped();
            builder.Register<ShopSortService>().As<IShopSortService>().SingletonScoped();
            builder.Register<ShopService2>().As<IShopListService>();
            builder.Register<ShopAuthService>().As<IShopChecker>().As<IShopViewService>()
                .Named(ShopServiceTypeEnum.ShopService_Taobao.ToString());
            builder.Register<ShopCheckService>().As<IShopCheckable>().As<IShopViewService>()
                .Named(ShopServiceTypeEnum.ShopService_TB.ToString());
            builder.Register<ShopChecker>().As<App.ShopAccess.IShopService>().As<IShopViewService>()
                .Named(ShopServiceTypeEnum.ShopService_Alibaba.ToString());
            builder.Register<OrderSyncService>().As<IOrderSync>().As<IShopViewService>()
                .Named(ShopServiceTypeEnum.ShopService_VDain.ToString());
            builder.Register<LocalToolService>().As<ToolService.IToolService>();
            builder.Register<ExitSettingsService>().As<IAlertSettingsService>();
            builder.Register<OnlineKeepAliveService>().As<IMessagePollingService>().SingletonScoped();
            builder.Register<AutoClickService>().As<IStartStopService>().SingletonScoped();
            builder.Register<ToolDbUpdater>().As<IDbRepairService>();
            builder.Register<OrderUrlService>().As<IOrderCheckService>();
            builder.Register<MessagePoller>().As<IMessageService>().SingletonScoped();
            builder.Register<MessageServices.MessageService2>().As<IMsgService>();
        }
    }
}
