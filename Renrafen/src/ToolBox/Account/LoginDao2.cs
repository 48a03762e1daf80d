using System;
using System.Text;

namespace ToolBox.Account
{
  internal partial class LoginDao2 : ConfigAccess.AppConfigBase, LoginDaos.ILoginDao, Renrafen.ToolBox.Common.IDaoBase
    {
        /// <summary>
        /// 保存登录信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="rememberpwd">是否记住密码</param>
        /// <param name="pwd">用户密码</param>
        /// <param name="autologin">是否自动登录</param>
        public void SaveLoginInfo(string username, bool rememberpwd, string pwd, bool autologin)
        {
            string sql = StringResources.StringTable.GetString(37308);
            Renrafen.DataUtil.Session session = this.CreateSession();
            Renrafen.ToolBox.DbEntity.Sys_user user = session.GetFristEntityByWhere<Renrafen.ToolBox.DbEntity.Sys_user>(sql, username);
            // The lookup is by username, so the same name updates the existing row instead of
            // adding a duplicate. A null from the lookup means no row yet.
            if (user == null)
            {
                user = new Renrafen.ToolBox.DbEntity.Sys_user();
                user.Username = username;
                user.Rememberpwd = rememberpwd;
                user.Password = pwd;
                user.Latestlogintime = DateTime.Now;
                user.AutoLogin = autologin;
                session.Insert<Renrafen.ToolBox.DbEntity.Sys_user>(user);
            }
            else
            {
                user.Username = username;
                user.Rememberpwd = rememberpwd;
                user.Password = pwd;
                // Latestlogintime is local time, not UTC, in both branches.
                user.Latestlogintime = DateTime.Now;
                user.AutoLogin = autologin;
                // UpdateByKey writes back the fetched entity, so the row keeps the key it already
                // had.
                session.UpdateByKey<Renrafen.ToolBox.DbEntity.Sys_user>(user);
            }
        }

        /// <summary>
        /// 获取上次登录用户
        /// </summary>
        /// <returns></returns>
        public Renrafen.ToolBox.DbEntity.Sys_user GetLastLoginUser()
        {
            // This can return null when the table has no matching row, as the null check in
            // SaveLoginInfo shows.
            return this.CreateSession().GetFristEntityByWhere<Renrafen.ToolBox.DbEntity.Sys_user>(StringResources.StringTable.GetString(11764));
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="moduleName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetConfig(string key, string moduleName, string defaultValue)
        {
            return Renrafen.CommonUtil.AppConfig.GetConfig(key, moduleName, defaultValue);
        }

        /// <summary>
        /// 拼多多助理登录控制
        /// </summary>
        /// <param name="username"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public Renrafen.ApiClient.Response.Login.LoginResponse LoginByPassword(string username, string pwd)
        {
            Renrafen.ApiClient.Response.Login.LoginResponse loginresponse = new Renrafen.ApiClient.Response.Login.LoginResponse();

            Renrafen.ToolBox.Business.Service.Login.RenrafenLoginResponse response = null;

            Renrafen.ToolBox.Business.Service.Login.RenrafenLoginRequest request = new Renrafen.ToolBox.Business.Service.Login.RenrafenLoginRequest(this.GetApiContext());
            request.UserName = username;
            request.Password = pwd;
            request.UserType = 0;

            string result = request.Execute(out response);
            // This counts as success only when result is empty and a response came back. An empty
            // result with a null response goes to the error branch with an empty ErrorMessage.
            if (string.IsNullOrEmpty(result) && response != null)
            {
                loginresponse.IV = response.IV;
                loginresponse.Key = response.Key;
                loginresponse.RealName = response.RealName;
                loginresponse.Sequence = response.Sequence;
                loginresponse.UsefulLife = response.UsefulLife;
                loginresponse.UserLevel = response.UserLevel;
                loginresponse.UserName = response.UserName;
            
                loginresponse.IsError = false;
                loginresponse.ErrorCode = 0;
                loginresponse.ErrorMessage = string.Empty;
            }
            else
            {
                loginresponse.IsError = true;
                // Every failure gets the same ErrorCode 1, so callers can tell failures apart only
                // by ErrorMessage.
                loginresponse.ErrorCode = 1;
                loginresponse.ErrorMessage = result;
            }
            return loginresponse;
        }

        /// <summary>
        /// 已登录的拼多多助理登录安全验证
        /// </summary>
        /// <param name="username"></param>
        /// <param name="seq"></param>
        /// <returns></returns>
        public Renrafen.ApiClient.Response.Login.LoginResponse LoginSafe(string username, string seq)
        {
            Renrafen.ApiClient.Request.Login.LoginSafeRequest request = new Renrafen.ApiClient.Request.Login.LoginSafeRequest(this.GetApiContext());
            request.UserName = username;
            request.Sequence = seq;

            // The API response is returned as is, without the error mapping used in
            // LoginByPassword.
            return request.GetResponse();
        }

        /// <summary>
        /// 去掉密码末尾的六个字符
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public string GetOutZ(string pwd)
        {
            // pwd must be at least six characters long, or Substring throws
            // ArgumentOutOfRangeException; a null pwd throws as well. For example, a 10-character
            // input keeps only its first 4 characters.
            return pwd.Substring(0, pwd.Length - 6);
        }
    }
}
