using System;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.ViewEntity;
using TELBEVEL;
using ShopSaving;
using ShopViewServices;
using ShopStoreData;
using ShopCheckers;

namespace App.ShopAuth
{
    /// <summary>
    /// 登录服务
    /// </summary>
    internal class ShopAuthService : ShopSaverBase, IShopChecker, IShopViewService, IServiceBase
    {
        public ShopAuthService(IShopStoreDao e)
            : base(e)
        { }

        /// <summary>
        /// 所有店铺从其他平台登录获取基本信息
        /// </summary>
        /// <returns></returns>
        public string Login(ShopViewEntity item)
        {
            LoginRequest login = new LoginRequest();
            login.UserName = item.Acount;
            login.Password = item.AuthCode;
            login.AuthCode = item.code;
            login.Token = item.codeToken;
            if (!string.IsNullOrEmpty(item.MobileCode))
            {
                login.VerificationCode = item.MobileCode;
            }
            var rs = login.Login();
            if (rs != null && rs.userInfo != null && !string.IsNullOrEmpty(rs.userInfo.mall_id))
            {
                item.UserId = DataConvert.ToLong(rs.userInfo.mall_id);
                item.Remark = rs.cookie;
                return "";
            }
            else
            {
                if (rs == null)
                {
                    return " 请检查账号密码是否正确";
                }
                if (!string.IsNullOrEmpty(rs.mobile))
                {
                    item.Mobile = rs.mobile;
                }
                if (rs.error_msg != null && !string.IsNullOrEmpty(rs.error_msg) && rs.error_msg.IndexOf("上传翻拍图片") >= 0)
                {
                    return rs.error_msg;
                }
                else if (!string.IsNullOrEmpty(rs.error_msg))
                {
                    return " 请检查账号密码是否正确(" + rs.error_msg + ")";
                }
                else
                    return " 请检查账号密码是否正确(" + rs.Body + ")";
            }
        }

        /// <summary>
        /// 检查店铺
        /// </summary>
        /// <returns></returns>
        public string CheckShop(ShopViewEntity e)
        {
            string errorMsg = ValidateShop(e);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                return errorMsg;
            }
            errorMsg = CheckShopBaseByAPI(e);
            object v2 = null;
            if (!string.IsNullOrEmpty(errorMsg) && string.IsNullOrEmpty(e.GetError(ref v2)))
            {
                e.SetErrInfo(errorMsg, null);
            }
            return errorMsg;
        }

        private string CheckShopBaseByAPI(ShopViewEntity e)
        {
            string errorMsg = string.Empty;
            return errorMsg;
        }

    }
}
