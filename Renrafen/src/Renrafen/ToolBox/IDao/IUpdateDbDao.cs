using System.Collections.Generic;
using Renrafen.ToolBox.Common;
namespace Renrafen.ToolBox.IDao
{
    interface IUpdateDbDao : IDaoBase
    {
        /// <summary>
        /// dicSqlAllowError gives a per-key allow-error flag, whereas the AllowAllSqlFail variants
        /// accept failure from every statement.
        /// </summary>
        void UpdateDb(IList<string> sqlList, Dictionary<string, bool> dicSqlAllowError);

        /// <summary>
        /// Same as UpdateDb but run against the given tool connection string.
        /// </summary>
        void UpdateToolDb(string toolConnString, IList<string> sqlList, Dictionary<string, bool> dicSqlAllowError);

        void UpdateDbAllowAllSqlFail(IList<string> sqlList);

        void UpdateToolDbAllowAllSqlFail(string toolConnString, IList<string> sqlList);
    }
}
