using Renrafen.ToolBox.Common;

namespace ServiceHosts
{
    internal class ServiceHost : ServiceHostBase, IServiceBase
    {
    }
}
