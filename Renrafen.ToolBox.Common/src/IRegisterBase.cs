using Autofac.Builder;

namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 注册类：程序集里的每个注册类把自己的类型加到容器
	/// </summary>
	public interface IRegisterBase
	{
		void AddRegister(ContainerBuilder builder);
	}
}
