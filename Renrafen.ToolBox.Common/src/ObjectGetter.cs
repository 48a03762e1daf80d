using Autofac;

namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 从容器获取对象（Presenter、Service、Dao、View）
	/// </summary>
	public static class ObjectGetter
	{
		/// <summary>
		/// 程序的容器，启动时由宿主程序集建立，工具插件加载时往里添加
		/// </summary>
		public static IContainer Container { get; set; }

		public static T GetPresenter<T>()
		{
			return Container.Resolve<T>();
		}

		public static T GetPresenterByName<T>(string name)
		{
			return Container.Resolve<T>(name);
		}

		public static T GetService<T>()
		{
			return Container.Resolve<T>();
		}

		public static T GetServiceByName<T>(string name)
		{
			return Container.Resolve<T>(name);
		}

		public static T GetDao<T>()
		{
			return Container.Resolve<T>();
		}

		public static T GetView<T>()
		{
			return Container.Resolve<T>();
		}

		public static T GetViewByName<T>(string name)
		{
			return Container.Resolve<T>(name);
		}
	}
}
