// Stand-in for the Autofac 1.x API: Autofac.Builder.ContainerBuilder, with Build() for a new container and
// Build(IContainer) adding the registrations to an existing one (handed on to the served Autofac).
extern alias Real;

using System.Collections.Generic;
using Autofac.Registrars;

namespace Autofac.Builder
{
	public class ContainerBuilder
	{
		private readonly List<ReflectiveRegistrar> registrars = new List<ReflectiveRegistrar>();

		public IReflectiveRegistrar Register<T>()
		{
			ReflectiveRegistrar registrar = new ReflectiveRegistrar(typeof(T));
			registrars.Add(registrar);
			return registrar;
		}

		public IContainer Build()
		{
			return new Container(Fill().Build());
		}

		public void Build(IContainer container)
		{
			Fill().Update(((Container)container).Inner);
		}

		private Real::Autofac.ContainerBuilder Fill()
		{
			Real::Autofac.ContainerBuilder builder = new Real::Autofac.ContainerBuilder();
			foreach (ReflectiveRegistrar registrar in registrars)
			{
				registrar.AddTo(builder);
			}
			return builder;
		}
	}
}
