using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    public interface IStartOrderPrintPresenter
    {
        void Start();
    }

    public class StartOrderPrintPresenter : IStartOrderPrintPresenter
    {
        IOrderListPresenter _orderListPresneter;

        public IOrderListPresenter OrderListPresenter
        {
            get { if (_orderListPresneter == null) { _orderListPresneter = ObjectGetter.GetPresenter<IOrderListPresenter>(); } return _orderListPresneter; }
            set { _orderListPresneter = value; }
        }

        public void Start()
        {
            OrderListPresenter.Start();
        }
    }
}
