namespace DataAccess;

using ConfigAccess;
using DataInterfaces;
using Renrafen.ToolBox.Common;

internal class BaseDao : AppConfigBase, DAO_CategorySync, IDaoBase
{
}
