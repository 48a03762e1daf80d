using Renrafen.ToolBox.Business.IPresenter.Shop;
using Renrafen.ToolBox.Business.IService.Shop;
using Renrafen.ToolBox.Business.IView.Shop;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business.Presenter.Shop
{
    /// <summary>
    /// 淘宝参数配置的presenter
    /// </summary>
    class ShopTBPresenter : IShopTBPresenter
    {
        /// <summary>
        /// 视图
        /// </summary>
        private IShopTBView _ShopTBView = null;
        /// <summary>
        /// 服务
        /// </summary>
        private IShopTBService _ShopTBService = null;

        /// <summary>
        /// 构造函数，传入视图以及业务层实例对象
        /// </summary>
        /// <param name="ShopTBView"></param>
        /// <param name="ShopTBService"></param>
        public ShopTBPresenter(IShopTBView ShopTBView, IShopTBService ShopTBService)
        {
            // The view calls back through its Presenter property, so this must be set before any
            // view method can reach OnSave.
            this._ShopTBView = ShopTBView;
            this._ShopTBView.Presenter = this;
            this._ShopTBService = ShopTBService;
        }

        /// <summary>
        /// 编辑多多店铺视图
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public bool EditNewPDDShop(Sys_shop shop)
        {
            return false;
        }

        /// <summary>
        /// 刷新多多cookie
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public bool RefreshPDDCookieNoCode(Sys_shop shop)
        {
            return false;
        }

        /// <summary>
        /// 编辑旧版本
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public bool EditOldPDDShop(Sys_shop shop)
        {
            return false;
        }

        public bool AddNewPddShop()
        {
            return false;
        }

        /// <summary>
        /// 添加店铺视图
        /// </summary>
        /// <returns></returns>
        public bool AddShop()
        {
            return this._ShopTBView.ShowViewForAddShop();
        }

        /// <summary>
        /// 编辑店铺视图
        /// </summary>
        /// <param name="shop"></param>
        /// <returns></returns>
        public bool EditShop(Sys_shop shop)
        {
            // Builds the edit model from the stored shop; the system name is fixed to Taobao/Tmall
            // whatever Sysid holds.
            ShopViewEntity model = new ShopViewEntity();
            model.Acount = shop.Username;
            model.AppKey = shop.Appkey;
            model.AppSecret = shop.Appsecret;
            // Only non-empty values are decrypted, so a null or empty AppSecret reaches the view
            // unchanged.
            if (!string.IsNullOrEmpty(model.AppSecret))
            {
                model.AppSecret = RijndaelCrypt.DecryptTo(model.AppSecret);
            }
            model.AwsSecret = shop.Awssecret;
            model.Remark = shop.Remark;
            model.ShopId = shop.Id;
            model.ShopName = shop.Name;
            model.StateInfo = "";
            model.SysId = shop.Sysid;
            model.SysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shop.Sysid);
            model.SysName = "淘宝/天猫";
            model.AuthCode = shop.Authcode;
            // AuthCode follows the same rule as AppSecret: decrypted only when non-empty.
            if (!string.IsNullOrEmpty(model.AuthCode))
            {
                model.AuthCode = RijndaelCrypt.DecryptTo(model.AuthCode);
            }
            // The result is whatever the edit view reports back.
            return this._ShopTBView.ShowViewForEditShop(model);
        }

        /// <summary>
        /// 保存逻辑
        /// </summary>
        /// <param name="viewEntity"></param>
        public void OnSave(ShopViewEntity viewEntity)
        {
            // A null entity is dropped silently: nothing is saved and the view gets neither
            // callback.
            if (viewEntity == null)
                return;
            string checkResult = this._ShopTBService.CheckShop(viewEntity);
            // Any non-empty check result counts as failure; the view is given the entity, not the
            // message.
            if (!string.IsNullOrEmpty(checkResult))//如果验证失败，则提示
            {
                this._ShopTBView.OnSaveFail(viewEntity);
            }
            else
            {
                // Runs only after a passing check, and the view is told of success only after the
                // service call returns.
                this._ShopTBService.InserOrUpdateShop(viewEntity);//根据传入的参数，进行店铺的插入或者更新
                this._ShopTBView.OnSaveSuc();
            }
        }
    }
}
