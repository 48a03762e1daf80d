using System.Collections.Generic;
using System.Reflection;
using Renrafen.ToolBox.Common;

namespace ToolAssemblyServices
{
    internal interface IToolAssemblyService : IServiceBase
    {
        bool IsLoaded(string toolCode);

        /// <summary>
        /// Returns a list, so one toolCode can map to several assemblies.
        /// </summary>
        IList<Assembly> GetToolAsemblys(string toolCode);
    }
}
