// Stand-in for the Autofac 1.x API: the container that its callers resolve from (handed on to the served Autofac).
namespace Autofac
{
	public interface IContainer
	{
		T Resolve<T>();

		T Resolve<T>(string name);

		object Resolve(string name);
	}
}
