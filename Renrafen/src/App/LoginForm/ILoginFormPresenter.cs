namespace App.LoginForm
{
    using Renrafen.ToolBox.Common;
    using System.Runtime.CompilerServices;

    internal interface ILoginFormPresenter : IPresenterBase
    {
        bool LoginUseForm();
        void OnLogin();
        void OnWebSite();
    }
}
