namespace Renrafen.ToolBox.Common
{
	public class ViewEntityBase
	{
	}
}
