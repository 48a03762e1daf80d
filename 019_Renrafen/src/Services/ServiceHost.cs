using kcJdwRI3Ue8uXWbpHL;
using Renrafen.ToolBox.Common;

namespace Services
{
    internal class ServiceHost : HostBase, IServiceBase
    {
    }
}
