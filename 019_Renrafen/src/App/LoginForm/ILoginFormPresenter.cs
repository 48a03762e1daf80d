namespace App.LoginForm
{
    using Core2.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface ILoginFormPresenter : IPresenterBase
    {
        bool LoginUseForm();
        void OnLogin();
        void OnWebSite();
    }
}
