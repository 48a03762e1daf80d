/*
 * Reads and updates the auto-login flag on stored user records, opening a new session from the
 * inherited config base for each query. GetLastLoginUser returns the first user whose autoLogin is
 * 1, and SaveAutoLogin writes the flag onto one chosen user.
 */
using Renrafen.CommonUtil;
using Renrafen.DataUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using App.Dao.Login;
namespace App.Dao.Login {
    /// <summary>
    /// 登录数据访问类
    /// </summary>
    internal class LoginDao2 : ConfigAccess.AppConfigBase, LoginDao.ILoginDao, IDaoBase {
        #region 获取最后一次登录用户

        /// <summary>
        /// 获取上次登录使用过的账户
        /// </summary>
        /// <returns>返回获取到的上次登录使用过的账户信息</returns>
        public Sys_user GetLastLoginUser() {
            return this.CreateSession().GetFristEntityByWhere<Sys_user>("autoLogin=1", null);
        }

        /// <summary>
        /// 保存自动登录状态
        /// </summary>
        /// <param name="autoLogin">是否自动登录</param>
        public void SaveAutoLogin(bool autoLogin) {
            // The sort puts users already flagged for auto-login first, then the most recent
            // login, so a flagged user is chosen before any unflagged one.
            Sys_user user = this.CreateSession().GetFristEntityByWhere<Sys_user>("1=1 order by autoLogin desc, Latestlogintime desc", null);
            if (user == null) {
                // With no stored users there is nothing to update.
                return;
            }
            user.AutoLogin = autoLogin;
            this.CreateSession().UpdateByKey<Sys_user>(user);
        }
        #endregion

    }
}
