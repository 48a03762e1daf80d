namespace Renrafen.ToolBox.Common
{
	public interface IServiceBase
	{
	}
}
