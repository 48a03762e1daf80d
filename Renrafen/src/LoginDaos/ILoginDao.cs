using Renrafen.ApiClient.Response.Login;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace LoginDaos
{
    /// <summary>
    /// LoginByPassword returns the ApiClient LoginResponse, while GetLastLoginUser returns the
    /// local Sys_user entity.
    /// </summary>
    internal interface ILoginDao : IDaoBase
    {
        void SaveLoginInfo(string userName, bool rememberPassword, string password, bool autoLogin);

        Sys_user GetLastLoginUser();

        string GetConfig(string section, string key, string defaultValue);

        LoginResponse LoginByPassword(string userName, string password);

        string GetOutZ(string value);
    }
}
