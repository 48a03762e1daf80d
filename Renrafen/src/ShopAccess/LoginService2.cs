using System;
using System.Collections.Generic;
using Renrafen.ApiClient.Response.Login;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using App.LoginService;
using LoginDaos;
using LoginModels;
using ShopData;

namespace ShopAccess
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 登录服务：用上次登录的用户登录拼多多助理，检查账号有效期，保存登录信息
    /// </summary>
    internal class LoginService2 : ILoginService, IServiceBase
    {
        private ILoginDao _loginDao;

        private IShopDao _shopDao;

        public LoginService2(ILoginDao loginDao, IShopDao shopDao)
        {
            _loginDao = loginDao;
            _shopDao = shopDao;
        }

        public IList<Sys_shop> GetShopListBySysId(int srcSysId)
        {
            return _shopDao.GetShopsBySysId(srcSysId);
        }

        public string GetWebSiteUrl()
        {
            string webSiteDomain = AppConfig.GetConfig("AppConfig", "Domain", "WebSite");
            if (string.IsNullOrEmpty(webSiteDomain))
            {
                webSiteDomain = "http://www.shopassist.example";
            }
            return webSiteDomain;
        }

        /// <summary>
        /// 用上次登录的用户初始化登录实体（密码本地加密保存）
        /// </summary>
        public void InitialViewEntityUseLastUser(LoginViewEntity user)
        {
            Sys_user lastUser = _loginDao.GetLastLoginUser();
            if (lastUser == null)
            {
                return;
            }
            user.LoginAccount = lastUser.Username;
            user.IsAutoLoginUser(lastUser.Rememberpwd);
            if (lastUser.Rememberpwd && !string.IsNullOrEmpty(lastUser.Password))
            {
                user.Password = Base16.FromBase16(Base64.FromBase64(RijndaelCrypt.DecryptTo(lastUser.Password)));
            }
        }

        public bool Login(LoginViewEntity user)
        {
            if (string.IsNullOrEmpty(user.LoginAccount))
            {
                user.SetErrInfo("请输入拼多多助理账号！", "LoginAccount");
                user.SetLoginState(LoginState.Fail);
                return false;
            }
            if (string.IsNullOrEmpty(user.Password))
            {
                user.SetErrInfo("请输入密码！", "LoginPassWord");
                user.SetLoginState(LoginState.Fail);
                return false;
            }

            LoginResponse response = _loginDao.LoginByPassword(user.LoginAccount, user.Password);
            if (response.IsError)
            {
                user.SetErrInfo("登录失败：" + response.ErrorMessage, "LoginAccount");
                user.SetLoginState(LoginState.Fail);
                return false;
            }
            if (response.UsefulLife < DateTime.Now)
            {
                user.SetErrInfo("您的拼多多助理账号已于" + response.UsefulLife.ToString("yyyy-MM-dd") + "到期，请续费后再登录！", "LoginAccount");
                user.SetLoginState(LoginState.Fail);
                return false;
            }

            CurrentLoginUser.UserName = response.UserName;
            CurrentLoginUser.Sequence = response.Sequence;
            string pwd = user.AutoLoginUser() ? RijndaelCrypt.EncryptTo(Base64.ToBase64(Base16.ToBase16(user.Password))) : string.Empty;
            _loginDao.SaveLoginInfo(user.LoginAccount, user.AutoLoginUser(), pwd, user.AutoLoginUser());
            user.SetLoginState(LoginState.Success);
            return true;
        }
    }
}
