namespace Renrafen.ToolBox.Common
{
	public interface IPresenterBase
	{
	}
}
