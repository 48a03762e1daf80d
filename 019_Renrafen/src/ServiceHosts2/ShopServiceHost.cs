using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ServiceHosts2
{
    internal class ShopServiceHost : y5uE0sT7r45FXkBJhPM.IExtraApi, IServiceBase
    {
        public ShopServiceHost()
        {

        }
    }
}
