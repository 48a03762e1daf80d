using System;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using DevExpress.XtraEditors;
using Renrafen.ToolBox.Tool;
using TELBEVEL;
using ShopEditForm;
using ShopEditView;
using ShopEditTurnViews;
using ShopCheck;
using ShopCheckers;
using ShopViewServices;

namespace App.Shops
{
    class ShopPresenter2 : ShopManage.IShopPresenter, ShopPresenters.IShopPresenter, Renrafen.ToolBox.Common.IPresenterBase
    {
        IShopEditForm shopManageView;
        IShopEditView shopManageDialog;
        IShopEditTurnView shopTurnView;
        IShopChecker shopService;

        public ShopPresenter2(IShopEditForm view, IShopEditView dialog, IShopEditTurnView turnView, IShopChecker checker)
        {
            this.shopManageView = view;
            this.shopManageDialog = dialog;
            this.shopTurnView = turnView;
            shopManageDialog.Presenter = this;
            this.shopManageView.Presenter = this;
            this.shopTurnView.Presenter = this;
            this.shopService = checker;
        }

        public bool AddShop()
        {
            //添加平台
            return this.shopManageDialog.ShowViewForAddShop();
        }

        /// <summary>
        /// 添加拼多多新版店铺
        /// </summary>
        /// <returns></returns>
        public bool AddNewPddShop()
        {
            //添加平台
            return this.shopManageDialog.ShowViewForAddShop();
        }

        public bool RefreshPDDCookieNoCode(Sys_shop e)
        {
            ShopViewEntity shopView = new ShopViewEntity();
            shopView.Acount = e.Username;
            shopView.AppKey = e.Appkey;
            shopView.AppSecret = e.Appsecret;
            if (!string.IsNullOrEmpty(shopView.AppSecret))
            {
                shopView.AppSecret = RijndaelCrypt.DecryptTo(shopView.AppSecret);
            }
            shopView.AwsSecret = e.Awssecret;
            shopView.Remark = e.Remark;
            shopView.ShopId = e.Id;
            shopView.ShopName = e.Name;
            shopView.StateInfo = "";
            shopView.SysId = e.Sysid;
            shopView.SysImg = ToolServer.GetSysImg(e.Sysid);
            shopView.SysName = "拼多多";
            shopView.AuthCode = e.Authcode;
            if (!string.IsNullOrEmpty(shopView.AuthCode))
            {
                shopView.AuthCode = RijndaelCrypt.DecryptTo(shopView.AuthCode);
            }
            string loginName = e.Shopshowurl;
            if (string.IsNullOrEmpty(loginName))
            {
                loginName = e.Name;
            }
            TELBEVEL.PDDLoginNoCodeRequest req = new TELBEVEL.PDDLoginNoCodeRequest();
            req.UserName = loginName;
            req.Password = shopView.AuthCode;
            PDDLoginNoCodeResponse result = req.Login();
            if (result != null && DataConvert.ToBoolean(result.auth) && !string.IsNullOrEmpty(result.cookie))
            {
                shopView.Remark = result.cookie;

                TELBEVEL.UserinfoGetRequest req2 = new TELBEVEL.UserinfoGetRequest();
                req2.cookie = shopView.Remark;
                TELBEVEL.UserinfoGetResponse result2 = req2.UserinfoGet();
                for (int i = 0; i < 5; i++)
                {
                    if (result2 != null && result2.Result != null && !string.IsNullOrEmpty(result2.Result.mall_id))
                    {
                        shopView.UserId = DataConvert.ToLong(result2.Result.mall_id);
                        if (result2.Result.Mall != null)
                        {
                            shopView.ShopName = result2.Result.Mall.mall_name;
                        }
                        break;
                    }
                    result2 = req2.UserinfoGet();
                }
                if (string.IsNullOrEmpty(shopView.ShopName))
                {
                    shopView.ShopName = shopView.Acount;
                }
                OnSave(shopView);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool EditShop(Sys_shop e)
        {
            ShopViewEntity shopView = new ShopViewEntity();
            shopView.Acount = e.Username;
            shopView.AppKey = e.Appkey;
            shopView.AppSecret = e.Appsecret;
            if (!string.IsNullOrEmpty(shopView.AppSecret))
            {
                shopView.AppSecret = RijndaelCrypt.DecryptTo(shopView.AppSecret);
            }
            shopView.AwsSecret = e.Awssecret;
            shopView.Remark = e.Remark;
            shopView.ShopId = e.Id;
            shopView.ShopName = e.Name;
            shopView.StateInfo = "";
            shopView.SysId = e.Sysid;
            shopView.SysImg = ToolServer.GetSysImg(e.Sysid);
            shopView.SysName = "拼多多";

            ////由于AuthCode加密 所以解密
            shopView.AuthCode = e.Authcode;
            if (!string.IsNullOrEmpty(shopView.AuthCode))
            {
                shopView.AuthCode = RijndaelCrypt.DecryptTo(shopView.AuthCode);
            }

            //编辑平台
            return this.shopManageDialog.ShowViewForEditShop(shopView);
        }

        /// <summary>
        /// 编辑拼多多新版店铺
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool EditNewPDDShop(Sys_shop e)
        {
            ShopViewEntity shopView = new ShopViewEntity();
            shopView.Acount = e.Username;
            shopView.AppKey = e.Appkey;
            shopView.AppSecret = e.Appsecret;
            if (!string.IsNullOrEmpty(shopView.AppSecret))
            {
                shopView.AppSecret = RijndaelCrypt.DecryptTo(shopView.AppSecret);
            }
            shopView.AwsSecret = e.Awssecret;
            shopView.Remark = e.Remark;
            shopView.ShopId = e.Id;
            shopView.ShopName = e.Name;
            shopView.StateInfo = "";
            shopView.SysId = e.Sysid;
            shopView.SysImg = ToolServer.GetSysImg(e.Sysid);
            shopView.SysName = "拼多多";

            ////由于AuthCode加密 所以解密
            shopView.AuthCode = e.Authcode;
            if (!string.IsNullOrEmpty(shopView.AuthCode))
            {
                shopView.AuthCode = RijndaelCrypt.DecryptTo(shopView.AuthCode);
            }

            //编辑平台
            return this.shopManageDialog.ShowViewForEditShop(shopView);
        }

        /// <summary>
        /// 编辑拼多多旧版店铺
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool EditOldPDDShop(Sys_shop e)
        {
            ShopViewEntity shopView = new ShopViewEntity();
            shopView.Acount = e.Username;
            shopView.AppKey = e.Appkey;
            shopView.AppSecret = e.Appsecret;
            if (!string.IsNullOrEmpty(shopView.AppSecret))
            {
                shopView.AppSecret = RijndaelCrypt.DecryptTo(shopView.AppSecret);
            }
            shopView.AwsSecret = e.Awssecret;
            shopView.Remark = e.Remark;
            shopView.ShopId = e.Id;
            shopView.ShopName = e.Name;
            shopView.StateInfo = "";
            shopView.SysId = e.Sysid;
            shopView.SysImg = ToolServer.GetSysImg(e.Sysid);
            shopView.SysName = "拼多多";

            ////由于AuthCode加密 所以解密
            shopView.AuthCode = e.Authcode;
            if (!string.IsNullOrEmpty(shopView.AuthCode))
            {
                shopView.AuthCode = RijndaelCrypt.DecryptTo(shopView.AuthCode);
            }

            //编辑平台
            return this.shopManageDialog.ShowViewForEditShop(shopView);
        }

        public Sys_shop GetShopBySysIdAndAcount(string account)
        {
            foreach (Sys_shop shop in ToolServer.ShopData.GetShopsBySys(new int[] { 26 }))
            {
                if (shop.Username == account)
                {
                    return shop;
                }
            }
            return null;
        }

        public void OnSave(ShopViewEntity e)
        {
            if (e == null)
            {
                return;
            }
            string strCheckInfo = ((IShopViewService)this.shopService).CheckShop(e);
            if (!string.IsNullOrEmpty(strCheckInfo))
            {
                if (strCheckInfo.IndexOf("尚未通过认证") >= 0)
                {
                    //需要验证手机号
                    while (true)
                    {
                        Renrafen.ToolBox.Business.View.PhoneCheckView pc = new Renrafen.ToolBox.Business.View.PhoneCheckView();
                        pc.InitMobile(e.Mobile);
                        pc.ShopName = e.ShopName;
                        if (pc.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            e.MobileCode = pc.MobileCode;
                            strCheckInfo = "";
                            strCheckInfo = ((IShopViewService)this.shopService).CheckShop(e);
                            if (string.IsNullOrEmpty(strCheckInfo))
                            {
                                ((IShopViewService)this.shopService).InserOrUpdateShop(e);
                                shopManageDialog.OnSaveSuc();
                                break;
                            }
                            else if (strCheckInfo.IndexOf("la12wef") >= 0)
                            {
                                XtraMessageBox.Show("la12wef");
                            }
                            else
                            {
                                XtraMessageBox.Show(strCheckInfo);
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    e.SetErrInfo(strCheckInfo, "");
                    shopManageDialog.OnSaveFail(e);
                }
            }
            else
            {
                ((IShopViewService)this.shopService).InserOrUpdateShop(e);
                shopManageDialog.OnSaveSuc();
            }
        }
    }
}
