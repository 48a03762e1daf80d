using System;
using System.Reflection;
using Autofac.Builder;

namespace Renrafen.ToolBox.Common
{
	/// <summary>
	/// 从程序集得到ContainerBuilder：运行程序集里所有注册类（IRegisterBase）
	/// </summary>
	public static class ContainerBuilderFactory
	{
		public static ContainerBuilder GetContainerBuilderFromAssebly(Assembly assembly)
		{
			ContainerBuilder builder = new ContainerBuilder();
			foreach (Type type in assembly.GetTypes())
			{
				if (typeof(IRegisterBase).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract)
				{
					((IRegisterBase)Activator.CreateInstance(type)).AddRegister(builder);
				}
			}
			return builder;
		}
	}
}
