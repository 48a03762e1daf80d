using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ServiceHosts2
{
    internal class ShopServiceHost : ExtraApis.IExtraApi, IServiceBase
    {
        public ShopServiceHost()
        {

        }
    }
}
