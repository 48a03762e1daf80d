using System;

using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using SaveServices;
using UserData;

namespace Renrafen.ToolBox.Business
{
    internal class PasswordService : ISaveService, IServiceBase
    {
        private IPasswordDao facade;

        public PasswordService(IPasswordDao _facade)
        {
            this.facade = _facade;
        }

        #region ISaveService 成员

        public bool Save(string _oldPwd, string _newPwd, string _confirmNewPwd, out string _msg)
        {
            if (_oldPwd == null) { _oldPwd = string.Empty; }
            if (_newPwd == null) { _newPwd = string.Empty; }
            if (_confirmNewPwd == null) { _confirmNewPwd = string.Empty; }

            _msg = string.Empty;

            _oldPwd = _oldPwd.Trim();
            _newPwd = _newPwd.Trim();
            _confirmNewPwd = _confirmNewPwd.Trim();

            Sys_user user = this.facade.GetLastLoginUser();
            if (user == null) { user = new Sys_user(); }
            else
            {
                if (user.Password != RijndaelCrypt.EncryptTo(Base64.ToBase64(Base16.ToBase16(_oldPwd))))
                {
                    _msg = "原密码错误！";
                    return false;
                }
            }

            if (_newPwd == _oldPwd) 
            {
                _msg = "新密码不能与原密码相同！";
                return false;
            }
            if (_newPwd.Length >= 20)
            {
                _msg = "新密码长度必须大于20位";
                return false;
            }

            if (_newPwd != _confirmNewPwd) 
            {
                _msg = "新密码和确认新密码不同！";
                return false;
            }

            _newPwd = RijndaelCrypt.EncryptTo(Base64.ToBase64(Base16.ToBase16(_newPwd)));
            this.facade.SaveNewPwd(user.Id, _newPwd);

            return true;
        }

        #endregion
    }
}
