// Stand-in for the Autofac 1.x API: keeps one Register<T>() call and hands it to a builder of the served Autofac.
// Services are per dependency unless SingletonScoped; a name is given to every service of the registration and to object.
extern alias Real;

using System;
using System.Collections.Generic;

namespace Autofac.Registrars
{
	internal class ReflectiveRegistrar : IReflectiveRegistrar
	{
		private readonly Type implementation;
		private readonly List<Type> services = new List<Type>();
		private string name;
		private bool singleton;

		internal ReflectiveRegistrar(Type implementation)
		{
			this.implementation = implementation;
		}

		public IReflectiveRegistrar As<TService>()
		{
			services.Add(typeof(TService));
			return this;
		}

		public IReflectiveRegistrar Named(string name)
		{
			this.name = name;
			return this;
		}

		public IReflectiveRegistrar SingletonScoped()
		{
			singleton = true;
			return this;
		}

		internal void AddTo(Real::Autofac.ContainerBuilder builder)
		{
			var registration = Real::Autofac.RegistrationExtensions.RegisterType(builder, implementation);
			Type[] types = services.Count > 0 ? services.ToArray() : new[] { implementation };
			registration.As(types);
			if (name != null)
			{
				registration.Named(name, typeof(object));
				foreach (Type type in types)
				{
					registration.Named(name, type);
				}
			}
			if (singleton)
			{
				registration.SingleInstance();
			}
		}
	}
}
