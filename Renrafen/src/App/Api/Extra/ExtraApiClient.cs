using Renrafen.ToolBox.Tool;
using ExtraApis;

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
