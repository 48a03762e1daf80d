namespace DataAccess;

using ConfigAccess;
using BaseDataAccess;
using Renrafen.ToolBox.Common;

internal class BaseDao : AppConfigBase, IBaseDao, IDaoBase
{
}
