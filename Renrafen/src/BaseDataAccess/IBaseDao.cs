using Renrafen.ToolBox.Common;

namespace BaseDataAccess
{
	internal interface IBaseDao : IDaoBase
	{
	}
}
