namespace App.LoginActions
{
    using System.Runtime.CompilerServices;
    using ShopPresenters;
    using Renrafen.ToolBox.Common;

    internal interface ILoginActionPresenter : IShopPresenter, IPresenterBase
    {
        void OnFindPwd();
        void OnManualGetApi();
        void OnRegister();
    }
}
