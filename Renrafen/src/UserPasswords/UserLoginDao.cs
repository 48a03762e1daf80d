using UserPasswords;
using ConfigAccess;
using UserData;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace UserPasswords
{
    class UserLoginDao : AppConfigBase, IPasswordDao, IDaoBase
    {
        public void SaveNewPwd(int userId,string password)
        {
            Sys_user user = new Sys_user();
            user.Id = userId;
            user.Password = password;
            user.AutoLogin = false;
            user.Rememberpwd = false;
            CreateSession().UpdateByKey<Sys_user>(user, userId);
        }


        public Sys_user GetLastLoginUser()
        {
            return this.CreateSession().GetFristEntityByWhere<Sys_user>("1=1 order by latestlogintime desc", null);
        }
    }
}
