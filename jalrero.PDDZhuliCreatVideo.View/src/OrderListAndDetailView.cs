using System.Windows.Forms;
using jalrero.PDDZhuliCreatVideo.Common;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using jalrero.PDDZhuliCreatVideo.IView;

namespace jalrero.PDDZhuliCreatVideo.View
{
    /// <summary>
    /// 工具的主视图：商品列表
    /// </summary>
    public class OrderListAndDetailView : UserControl, IStop
    {
        private OrderListView _orderListView = new OrderListView();

        public IOrderListPresenter OrderListPresenter { get; set; }

        public OrderListAndDetailView()
        {
            _orderListView.Dock = DockStyle.Fill;
            Controls.Add(_orderListView);
        }

        public OrderListView GetOrderListView()
        {
            return _orderListView;
        }

        /// <summary>
        /// 关闭工具时停止正在运行的批量处理
        /// </summary>
        public void Stop()
        {
            OrderListPresenter.Stop();
        }

        /// <summary>
        /// 显示在打开的工具中
        /// </summary>
        public void ShowView()
        {
            CommonData.ToolView.DisplayView(this);
        }
    }
}
