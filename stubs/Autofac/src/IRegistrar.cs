// Stand-in for the Autofac 1.x API: the registration syntax (Register<T>().As<I>().Named(n).SingletonScoped()).
namespace Autofac.Registrars
{
	public interface IRegistrar<TSyntax>
	{
		TSyntax As<TService>();

		TSyntax Named(string name);

		TSyntax SingletonScoped();
	}

	public interface IReflectiveRegistrar : IRegistrar<IReflectiveRegistrar>
	{
	}
}
