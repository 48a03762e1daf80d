using System.Windows.Forms;
using Renrafen.ToolBox.Common;

namespace StartPagePresenters
{
    internal interface IStartPagePresenter : IPresenterBase
    {
        UserControl StartPageView
        { get; }

        void InitialStartPageView();

        void OnToolsClick(string toolCode, string toolName);

        void OnToolClick(string toolCode, string[] args);

        void OnOrderShop(int shopId);

        void OnRefreshBaseData(int shopId);

        bool AddNewShop();

        bool AddNewShopBySys(int[] sysIds);

        void OnViewShop(int shopId);

        void OnDelShop(int shopId);
    }
}
