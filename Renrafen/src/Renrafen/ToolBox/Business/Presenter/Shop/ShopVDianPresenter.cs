using Renrafen.ToolBox.Common;
using App.ShopEditing;
using OrderSyncContracts;
using Renrafen.ToolBox.ViewEntity;
using ShopViewServices;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Business.Presenter.Shop
{
    class ShopVDianPresenter : ShopEditPresenter.IShopEditPresenter, ShopPresenters.IShopPresenter
    {
        #region field
        private IShopEditView _ShopVDianView = null;
        private IShopViewService _ShopVDianService = null;
        #endregion

        #region construct
        public ShopVDianPresenter(IOrderSync service, IShopEditView view)
        {
            _ShopVDianView = view;
            _ShopVDianView.Presenter = this;

            _ShopVDianService = (IShopViewService)service;
        }
        #endregion

        #region IShopVDianPresenter 成员

        public bool EditNewPDDShop(Sys_shop shop)
        {

            return false;
        }

        public bool RefreshPDDCookieNoCode(Sys_shop shop)
        {

            return false;
        }

        public bool EditOldPDDShop(Sys_shop shop)
        {

            return false;
        }

        public bool AddNewPddShop()
        {
            return false;
        }

        #endregion

        #region IShopPresenter 成员

        public bool EditShop(Sys_shop shop)
        {
            ShopViewEntity viewEntity = new ShopViewEntity();
            viewEntity.Acount = shop.Username;
            viewEntity.AppKey = shop.Appkey;
            viewEntity.AppSecret = shop.Appsecret;
            if (!string.IsNullOrEmpty(viewEntity.AppSecret))
            {
                viewEntity.AppSecret = RijndaelCrypt.DecryptTo(viewEntity.AppSecret);
            }
            viewEntity.Remark = shop.Remark;
            viewEntity.ShopId = shop.Id;
            viewEntity.ShopName = shop.Name;
            viewEntity.StateInfo = "";
            viewEntity.SysId = shop.Sysid;
            viewEntity.SysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shop.Sysid);
            viewEntity.SysName = "口袋购物微店";

            viewEntity.AuthCode = shop.Authcode;
            viewEntity.Remark = shop.Remark;

            if (!string.IsNullOrEmpty(viewEntity.AuthCode))
            {
                viewEntity.AuthCode = RijndaelCrypt.DecryptTo(viewEntity.AuthCode);
            }

            viewEntity.SsUserName = shop.Sszgusername;
            viewEntity.SsPwd = shop.Password;
            if (!string.IsNullOrEmpty(viewEntity.SsPwd))
            {
                viewEntity.SsPwd = RijndaelCrypt.DecryptTo(viewEntity.SsPwd);
            }

            viewEntity.R2_expires_in = shop.R2_expires_in;
            viewEntity.W2_expires_in = shop.W2_expires_in;

            return _ShopVDianView.ShowViewForEditShop(viewEntity);
        }

        public bool AddShop()
        {
            return _ShopVDianView.ShowViewForAddShop();
        }

        public void OnSave(ShopViewEntity viewEntity)
        {
            if (viewEntity == null)
            {
                return;
            }
            viewEntity.SysId = 18;
            viewEntity.SysName = "口袋购物微店";
            viewEntity.SysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(viewEntity.SysId);
            viewEntity.OrderState = 1;
            viewEntity.OrderVerNum = 1;
            //检查
            string exPrompt = _ShopVDianService.CheckShop(viewEntity);
            if (!string.IsNullOrEmpty(exPrompt))
            {
                _ShopVDianView.OnSaveFail(viewEntity);
                return;
            }
            //保存店铺数据
            _ShopVDianService.InserOrUpdateShop(viewEntity);
            _ShopVDianView.OnSaveSuc();


        }
        #endregion
    }
}
