using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Tool.SysAPI;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer
{
    /// <summary>
    /// vdian多平台授权 请求发起类
    /// </summary>
    class APIVDian:IAPIVDian
    {

        IAPIVDianOrder _order;
        public APIVDian(IAPIVDianOrder order)
        {
            _order = order;
        }

        /// <summary>
        /// 订单API接口
        /// </summary>
        public IAPIVDianOrder Order
        {
            get { return _order; }
            // Order can be replaced after construction; any value, null included, is stored and
            // returned unchecked.
            set { _order = value; }
        }

    }
}
