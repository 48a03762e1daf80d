using Renrafen.ToolBox.Tool;

using Renrafen.CommonUtil;
using PDDZhuli.Common;
using Renrafen.ToolBox.Common;
using App.LoginForm;
using App.LoginService;
using LoginViews;
using LoginModels;

namespace App.Login
{
    class LoginPresenter:ILoginFormPresenter,IPresenterBase
    {
        private ILoginService Model = null;
        private ILoginView m_view = null;
        private ILoginView LoginView{
            get { 
                if(m_view == null){
                    m_view = ObjectGetter.GetViewByName<ILoginView>(Renrafen.ToolBox.Business.IView.LoginViewEnum.COMMON_LOGIN_VIEW.ToString());
                    m_view.ViewEntity = ObjectGetter.Container.Resolve<LoginViewEntity>();
                    m_view.Presenter = this;
                }
                return m_view; 
            }
        }

        public LoginPresenter(ILoginService m)
        {
            Model = m;
        }

        public bool LoginUseForm()
        {
            Model.InitialViewEntityUseLastUser(LoginView.ViewEntity);
            LoginView.InitialView();
            if (string.IsNullOrEmpty(CurrentLoginUser.UserName))
            {
                return LoginView.ShowViewUseDialog();
            }
            else
            {
                return true;
            }
        }

        public void OnLogin()
        {
            Model.InitialViewEntityUseLastUser(LoginView.ViewEntity);
            LoginView.InitialView();
            object objResult = ExcuteUseProgessBar.Excute("正在登录，请耐心等待", LoginExcute);
            bool result = DataConvert.ToBoolean(objResult);
            if(result)
            {
                LoginView.LoginSuc();
            }
            else
            {
                LoginView.LoginFail();
            } 
        }

        private object LoginExcute(params object[] parms)
        {
            return DoLogin();
        }

        private bool DoLogin()
        {
            return Model.Login(LoginView.ViewEntity);
        }

        public void OnWebSite()
        {
            string url = Model.GetWebSiteUrl();
            UrlUtil.OpenUrlUseDefaultBrowser(url);
        }
    }
}
