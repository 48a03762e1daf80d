using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.IDao
{
    interface IAssemblyLoaderDao : IDaoBase
    {
        /// <summary>
        /// Returns the Tool_rel rows linked to the given tool code.
        /// </summary>
        IList<Tool_rel> GetRelTools(string toolCode);
    }
}
