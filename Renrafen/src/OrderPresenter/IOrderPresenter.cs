using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace OrderPresenter
{
    internal interface IOrderPresenter : IPresenterBase
    {
        void ShowOrderView(Views.Notice.NoticeView codeAndTool);
        void OnOpenOrderUrl(int current);
        string GetOrderUrl(int current);
        bool NeedOrderHighVer(string detail,string productCode,bool v);
    }
}
