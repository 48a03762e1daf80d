namespace App.DbUpdate
{
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;

    internal interface IDbUpdateDao : IDaoBase
    {
        void UpdateDb(IList<string> commands, Dictionary<string, bool> execConfig);
        void UpdateDbAllowAllSqlFail(IList<string> commands);
        void UpdateToolDb(string toolName, IList<string> commands, Dictionary<string, bool> execConfig);
        void UpdateToolDbAllowAllSqlFail(string toolName, IList<string> commands);
    }
}
