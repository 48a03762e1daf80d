using Renrafen.ToolBox.Common;

namespace SaveServices
{
    internal interface ISaveService : IServiceBase
    {
        /// <summary>
        /// message is an out parameter, so implementations must assign it before every normal
        /// return.
        /// </summary>
        bool Save(string type, string key, string value, out string message);
    }
}
