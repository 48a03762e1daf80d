using Renrafen.ToolBox.Common;
using ServiceHostBases;

namespace ServiceHosts
{
    internal class ServiceHost : ServiceHostBase, IServiceBase
    {
    }
}
