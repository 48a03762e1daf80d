using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.ViewEntity;
using ShopPresenters;
using ShopEditViews;
using ShopViewServices;
using ShopCheckables;
namespace ShopEditPresenters
{
    class ShopEditPresenter : IAddShopHandler, IShopPresenter, IPresenterBase
    {
        private IShopEditView shopEditView;
        private IShopCheckable shopChecker;

        public ShopEditPresenter(IShopEditView view, IShopCheckable checker)
        {
            this.shopEditView = null;
            this.shopChecker = null;

            shopEditView = view;
            shopEditView.Presenter = this;
            shopChecker = checker;
        }

        public bool EditNewPDDShop(Sys_shop pddshop)
        {
            return false;
        }

        public bool RefreshPDDCookieNoCode(Sys_shop theShop)
        {
            return false;
        }

        public bool EditOldPDDShop(Sys_shop pddshop)
        {
            return false;
        }

        public bool AddNewPddShop()
        {
            return false;
        }

        public bool AddShop()
        {
            return shopEditView.ShowViewForAddShop();
        }

        public bool EditShop(Sys_shop ms)
        {
            ShopViewEntity shopEntity = new ShopViewEntity();
            shopEntity.Acount = ms.Username;
            shopEntity.AppKey = ms.Appkey;
            shopEntity.AppSecret = ms.Appsecret;
            if (!string.IsNullOrEmpty(shopEntity.AppSecret))
            {
                shopEntity.AppSecret = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shopEntity.AppSecret);
            }
            shopEntity.AwsSecret = ms.Awssecret;
            shopEntity.Remark = ms.Remark;
            shopEntity.ShopId = ms.Id;
            shopEntity.ShopName = ms.Name;
            shopEntity.StateInfo = "";
            shopEntity.SysId = ms.Sysid;
            shopEntity.SysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(ms.Sysid);
            shopEntity.SysName = "";
            shopEntity.AuthCode = ms.Authcode;

            if (!string.IsNullOrEmpty(shopEntity.AuthCode))
            {
                shopEntity.AuthCode = Renrafen.CommonUtil.RijndaelCrypt.DecryptTo(shopEntity.AuthCode);
            }

            return shopEditView.ShowViewForEditShop(shopEntity);
        }

        public void OnSave(ShopViewEntity entity)
        {
             if(entity == null)
                return;

            string errorMsg = ((IShopViewService)shopChecker).CheckShop(entity);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                shopEditView.OnSaveFail(entity);
                return;
            }

            ((IShopViewService)shopChecker).InserOrUpdateShop(entity);

            shopEditView.OnSaveSuc();
            return;

        }
    }
}
