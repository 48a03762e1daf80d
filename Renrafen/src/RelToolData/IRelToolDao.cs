using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;

namespace RelToolData
{
    internal interface IRelToolDao : IDaoBase
    {
        IList<Tool_rel> GetRelTools(string mainCode);
    }
}
