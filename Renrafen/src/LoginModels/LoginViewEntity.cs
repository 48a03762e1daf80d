using Renrafen.ToolBox.Common;

namespace LoginModels
{
    /// <summary>
    /// 登录状态
    /// </summary>
    internal enum LoginState
    {
        Ready,
        Success,
        Fail
    }

    /// <summary>
    /// 登录视图实体
    /// </summary>
    internal class LoginViewEntity : ViewEntityBase
    {
        private bool _autoLoginUser;

        private LoginState _loginState;

        public string LoginAccount { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// 是否记住密码（自动登录）
        /// </summary>
        public bool AutoLoginUser()
        {
            return _autoLoginUser;
        }

        public void IsAutoLoginUser(bool autoLoginUser)
        {
            _autoLoginUser = autoLoginUser;
        }

        public LoginState GetLoginState()
        {
            return _loginState;
        }

        public void SetLoginState(LoginState state)
        {
            _loginState = state;
        }
    }
}
