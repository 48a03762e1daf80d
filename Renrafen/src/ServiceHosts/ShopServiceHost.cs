using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ServiceHosts
{
    internal class ShopServiceHost : ExtraApis.IExtraApi, IServiceBase
    {
        public ShopServiceHost()
        {

        }
    }
}
