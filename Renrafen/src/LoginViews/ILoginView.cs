using Renrafen.ToolBox.Common;

namespace LoginViews
{
    internal interface ILoginView : IViewBase
    {
        App.LoginForm.ILoginFormPresenter Presenter
        { get; set; }

        LoginModels.LoginViewEntity ViewEntity
        { get; set; }

        /// <summary>
        /// Shows the view as a dialog and returns a bool. LoginSuc and LoginFail are separate
        /// calls.
        /// </summary>
        bool ShowViewUseDialog();

        void InitialView();

        void LoginSuc();

        void LoginFail();
    }
}
