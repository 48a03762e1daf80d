using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.ToolBox.Tool.SysAPI;

namespace VDianApi
{
    class VDianApiClient : IAPIVDian
    {
        #region ...variables

        private IAPIVDianOrder _order;

        #endregion ...variables

        #region ...construactors
        public VDianApiClient(IAPIVDianOrder order)
        {
            this._order = order;
        }
        #endregion ...construactors

        #region ...Propertys
        public IAPIVDianOrder Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
            }
        }
        #endregion ...Propertys

    }
}
