using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.CommonUtil;
using System.Runtime.CompilerServices;

namespace ShopPresentation
{
	/// <summary>
	/// Maps stored shops to view entities for the add/edit view and passes saves to the shop
	/// service.
	/// </summary>
	internal class ShopEditPresenter : ShopPresenter.IShopPresenter, ShopPresenters.IShopPresenter, IPresenterBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShopEditPresenter(ShopView.IShopView view, App.ShopAccess.IShopService shopService)
		{
			this.view = null;
			this.shopService = null;
			this.view = view;
			// Registers this presenter with the view so the view can call back into it. A null
			// view throws here.
			this.view.Presenter = this;
			this.shopService = shopService;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EditNewPDDShop(Sys_shop shop)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool RefreshPDDCookieNoCode(Sys_shop shop)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EditOldPDDShop(Sys_shop shop)
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddNewPddShop()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EditShop(Sys_shop shop)
		{
			ShopViewEntity shopViewEntity = new ShopViewEntity();
			shopViewEntity.Acount = shop.Username;
			shopViewEntity.AppKey = shop.Appkey;
			shopViewEntity.AppSecret = shop.Appsecret;
			// Only non-empty stored values are decrypted; null or empty ones reach the view
			// unchanged. The auth code and password below follow the same rule.
			if (!string.IsNullOrEmpty(shopViewEntity.AppSecret))
			{
				shopViewEntity.AppSecret = RijndaelCrypt.DecryptTo(shopViewEntity.AppSecret);
			}
			shopViewEntity.AwsSecret = shop.Awssecret;
			shopViewEntity.Remark = shop.Remark;
			shopViewEntity.ShopId = shop.Id;
			shopViewEntity.ShopName = shop.Name;
			shopViewEntity.StateInfo = "";
			shopViewEntity.SysId = shop.Sysid;
			shopViewEntity.SysImg = ToolServer.GetSysImg(shop.Sysid);
			shopViewEntity.SysName = ToolServer.GetSysName(shop.Sysid);
			shopViewEntity.AuthCode = shop.Authcode;
			if (!string.IsNullOrEmpty(shopViewEntity.AuthCode))
			{
				shopViewEntity.AuthCode = RijndaelCrypt.DecryptTo(shopViewEntity.AuthCode);
			}
			shopViewEntity.SsUserName = shop.Sszgusername;
			shopViewEntity.SsPwd = shop.Password;
			if (!string.IsNullOrEmpty(shopViewEntity.SsPwd))
			{
				shopViewEntity.SsPwd = RijndaelCrypt.DecryptTo(shopViewEntity.SsPwd);
			}
			shopViewEntity.R2_expires_in = shop.R2_expires_in;
			shopViewEntity.W2_expires_in = shop.W2_expires_in;
			return this.view.ShowViewForEditShop(shopViewEntity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AddShop()
		{
			return this.view.ShowViewForAddShop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnSave(ShopViewEntity shopViewEntity)
		{
			// A null entity is ignored without notifying the view.
			if (shopViewEntity == null)
			{
				return;
			}
			// A non-empty result from CheckShop means the shop failed validation, so nothing is
			// saved and the view is told of the failure instead.
			string text = this.shopService.CheckShop(shopViewEntity);
			if (!string.IsNullOrEmpty(text))
			{
				this.view.OnSaveFail(shopViewEntity);
				return;
			}
			this.shopService.InserOrUpdateShop(shopViewEntity);
			this.view.OnSaveSuc();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Sys_shop GetShopBySysIdAndAcount(string key)
		{
			return this.shopService.GetShopBySysIdAndAcount(key);
		}

		private ShopView.IShopView view;

		private App.ShopAccess.IShopService shopService;
	}
}
