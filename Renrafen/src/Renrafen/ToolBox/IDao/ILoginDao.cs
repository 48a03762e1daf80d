using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ApiClient.Response.Login;

namespace Renrafen.ToolBox.IDao
{
    interface ILoginDao : IDaoBase
    {
        void SaveLoginInfo(string userName, bool rememberPwd, string userPwd, bool autoLogin);

        Sys_user GetLastLoginUser();

        string GetConfig(string sectionGroup, string section, string configKey);

        /// <summary>
        /// Returns the ApiClient LoginResponse rather than a local DbEntity.
        /// </summary>
        LoginResponse LoginByPassword(string userName, string userPwd);
    }
}
