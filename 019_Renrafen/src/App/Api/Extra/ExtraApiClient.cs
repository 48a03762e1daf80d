using Renrafen.ToolBox.Tool;
using ExtraApiServices;

namespace App.Api.Extra
{
    class ExtraApiClient : IAPITaobaoMa
    {
        private IExtraApi Impl;

        public ExtraApiClient(IExtraApi e)
        {
            Impl = null;
            Impl = e;
        }
    }
}
