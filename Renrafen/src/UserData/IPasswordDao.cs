using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace UserData
{
    internal interface IPasswordDao : IDaoBase
    {
        void SaveNewPwd(int uid, string newPwd);

        Sys_user GetLastLoginUser();
    }
}
