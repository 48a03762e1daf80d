// Stand-in for the Autofac 1.x API: an IContainer over a container of the served Autofac.
extern alias Real;

namespace Autofac
{
	internal class Container : IContainer
	{
		internal readonly Real::Autofac.IContainer Inner;

		internal Container(Real::Autofac.IContainer inner)
		{
			Inner = inner;
		}

		public T Resolve<T>()
		{
			return Real::Autofac.ResolutionExtensions.Resolve<T>(Inner);
		}

		public T Resolve<T>(string name)
		{
			return Real::Autofac.ResolutionExtensions.ResolveNamed<T>(Inner, name);
		}

		public object Resolve(string name)
		{
			return Real::Autofac.ResolutionExtensions.ResolveNamed<object>(Inner, name);
		}
	}
}
