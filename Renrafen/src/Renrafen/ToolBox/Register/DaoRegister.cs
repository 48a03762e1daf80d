using System.Runtime.CompilerServices;
using Autofac.Registrars;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Register
{
	public class DaoRegister : IRegisterBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddRegister(Autofac.Builder.ContainerBuilder builder)
		{
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::PropertySizeStore.PropertySizeDao>()).As<global::PropertySizeData.IPropertyDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::App.ShopData.ShopRepository>()).As<global::ShopData.IShopDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ConfigStore.ConfigDao>()).As<global::ConfigDaos.IConfigDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::SysInfoData.SysInfoDao>()).As<global::SysInfoData.ISysInfoDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::App.BasicData.BasicDataDao>()).As<global::App.SysDataAccess.ISysBaseDataDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::PropertyStore.PropertyDao>()).As<global::App.PropertyData.IPropertyDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::DataAccess.BaseDao>()).As<global::BaseDataAccess.IBaseDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ToolBox.Account.LoginDao2>()).As<global::LoginDaos.ILoginDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::UserPasswords.UserLoginDao>()).As<global::UserData.IPasswordDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ToolBox.Data.ToolBoxDao>()).As<global::App.UpdateTracking.IUpdateTrackingDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ToolBox.Tools.ToolUsageDao>()).As<global::ToolUsageData.IToolDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::RelToolStore.RelToolDao>()).As<global::RelToolData.IRelToolDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ToolVersions.ToolVersionDao>()).As<global::ToolData.IUpgradeDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ToolDaos.ToolDao2>()).As<global::ToolDaos.IToolDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::App.Dao.SystemData.SystemDataDao>()).As<global::UpdateTimeDaos.IUpdateTimeDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ToolCatalog.ToolDao2>()).As<global::ToolSortDao.IToolSortDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::App.Tools.Data.ToolRepository>()).As<global::ToolDataAccess.IToolDataAccess>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::SortStore.SortDao>()).As<global::SortDaos.ISortDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ShopSortStore.ShopSortDao>()).As<global::ShopSortDaos.IShopSortDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ShopService.ShopDao>()).As<global::ShopStoreData.IShopStoreDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::ToolProductSorts.ToolProductSortService>()).As<global::ToolDao.IToolDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::DbSchemaUpdater.DbUpdater>()).As<global::App.DbUpdate.IDbUpdateDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::Messaging.MessageRepository>()).As<global::MessageData.IMessageDao>();
			((IRegistrar<IReflectiveRegistrar>)builder.Register<global::App.Dao.Login.LoginDao2>()).As<global::LoginDao.ILoginDao>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DaoRegister()
		{
		}
	}
}
