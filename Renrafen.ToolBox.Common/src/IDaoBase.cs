namespace Renrafen.ToolBox.Common
{
	public interface IDaoBase
	{
	}
}
