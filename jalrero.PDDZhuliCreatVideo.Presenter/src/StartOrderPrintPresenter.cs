using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliCreatVideo.IPresenter;
using PDDZhuli.Common;
namespace jalrero.PDDZhuliCreatVideo.Presenter
{
   public class StartOrderPrintPresenter: IStartOrderPrintPresenter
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
