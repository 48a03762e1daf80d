using ServiceHostBases;
using Renrafen.ToolBox.Common;

namespace Services
{
    internal class ServiceHost : HostBase, IServiceBase
    {
    }
}
