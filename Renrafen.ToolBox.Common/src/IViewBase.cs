namespace Renrafen.ToolBox.Common
{
	public interface IViewBase
	{
	}
}
