using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IPresenter;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using Renrafen.CommonUtil;
using ShopSetPresenter;
using ShopListService;
using App.ShopList;
using ImageUseDialog;
using ShopViewServices;
using ShopPresenters;
using App.MainFrame;
using StringResources;

namespace ShopSetPresenter
{
	class ShopPresenter2 : IShopSetPresenter, IPresenterBase
	{
        private IShopListService _proxy;
        private IShopListView _view_shopset;
        private IImageUseDialogView _iaddshop;

        public ShopPresenter2(IShopListService model, IShopListView view,IImageUseDialogView shopserv)
		{
            
			this._proxy = null;
			this._view_shopset = null;
            this._iaddshop = null;
            
			this._proxy = model;

			this._view_shopset = view;
			this._view_shopset.Presenter = this;
			this._iaddshop = shopserv;
		}

		#region IPresenterBase 成员

		public System.Windows.Forms.UserControl ShopSetView
		{

			get { return this._view_shopset as UserControl; }
		}

		public void InitialView()
		{
			IList<ShopViewEntity> shops = this._proxy.GetShops();
			if (shops != null && shops.Count > 0)
			{
				IShopViewService shopIService = null;
				ShopServiceTypeEnum shoptype = ShopServiceTypeEnum.None;
				foreach (ShopViewEntity shop in shops)
				{
					if (shop.AuthCode == StringTable.s3p17td4mM(5682) || shop.SysId==100)
					{
						continue;
					}
					shoptype = GetShopServiceType(shop.SysId);
					if (shoptype == ShopServiceTypeEnum.None)
					{
						continue;
					}
					
					shopIService = ObjectGetter.GetServiceByName<IShopViewService>(shoptype.ToString());
					shop.StateInfo = shopIService.CheckShop(shop);
					if (!string.IsNullOrEmpty(shop.StateInfo))
					{
						shop.StateInfo = StringTable.s3p17td4mM(15172) + shop.StateInfo;
					}
					else
					{
						shop.StateInfo = StringTable.s3p17td4mM(15186);
					}
				}
			}
		    for (int i = (shops == null ? 0 : shops.Count) - 1; i > -1; i--)
		    {
		        if (shops[i].AuthCode == StringTable.s3p17td4mM(5682) || shops[i].SysId == 100)
		        {
		            shops.Remove(shops[i]);
		        }
		    }
			this._view_shopset.DisplayShops(shops);
		}

		public bool AddNewShopBySys(int[] sysids)
		{
			IList<BeanWithImg> syslist = null;
			if (sysids == null || sysids.Length <= 0)
			{
				syslist = this._proxy.GetSysList();	
			}
			else
			{
				syslist = this._proxy.GetSysListBySys(sysids);
			}
			
			if (syslist.Count > 0)
			{
				return AddShopBySys(syslist);
			}	
			else
			{
				return false;
			}
		}

		public bool RefreshPDDCookieNoCode(int shopid)
		{
			Sys_shop shop = ToolServer.ShopData.GetShopById(shopid);
			if (shop == null)
			{
				return false;
			}
			ShopPresenterTypeEnum presenterName = GetShopPresenterType(shop.Sysid);
		    presenterName = ShopPresenterTypeEnum.ShopPresenter_Taobao;

			IShopPresenter presenter = ObjectGetter.GetPresenterByName<IShopPresenter>(presenterName.ToString());
			bool bval = false;
			bval = presenter.RefreshPDDCookieNoCode(shop);
			return bval;
		}

		private bool AddShopBySys(IList<BeanWithImg> syslist)
		{
		    var sysname = ShopPresenterTypeEnum.ShopPresenter_Taobao;
            
			IShopPresenter presenter = ObjectGetter.GetPresenterByName<IShopPresenter>(sysname.ToString());
			bool bval = presenter.AddShop();
			if (bval)
			{
				InitialView();
			}
			return bval;

		}

		private bool AddShopTaobao(IList<BeanWithImg> syslist)
		{
			ShopPresenterTypeEnum sysname = ShopPresenterTypeEnum.ShopPresenter_TB;
			if (sysname == ShopPresenterTypeEnum.None)
			{
				return false;
			}
			IShopPresenter presenter = ObjectGetter.GetPresenterByName<IShopPresenter>(sysname.ToString());
			bool bval = presenter.AddShop();
			if (bval)
			{
				InitialView();
			}
			return bval;

		}

		private bool AddShopVDain(IList<BeanWithImg> syslist)
		{
			ShopPresenterTypeEnum sysname = ShopPresenterTypeEnum.ShopPresenter_VDain;
			if (sysname == ShopPresenterTypeEnum.None)
			{
				return false;
			}
			IShopPresenter presenter = ObjectGetter.GetPresenterByName<IShopPresenter>(sysname.ToString());
			bool bval = presenter.AddShop();
			if (bval)
			{
				InitialView();
			}
			return bval;
		}

		public bool AddNewShop()
		{
			IList<BeanWithImg> syslist = this._proxy.GetSysList();
			if (syslist.Count > 0)
			{
				return AddShopBySys(syslist);
			}
			else
			{
				return false;
			}
		}

		public bool AddNewTBShop()
		{
			IList<BeanWithImg> syslist = this._proxy.GetSysList();
			if (syslist.Count > 0)
			{
				return AddShopTaobao(syslist);
			}
			else
			{
				return false;
			}
		}

		public bool AddNewVDianShop()
		{
			IList<BeanWithImg> syslist = this._proxy.GetSysList();
			if (syslist.Count > 0)
			{
				return AddShopVDain(syslist);
			}
			else
			{
				return false;
			}
		}

		public void OnViewShop(int shopid)
		{
			Sys_shop shop = ToolServer.ShopData.GetShopById(shopid);
			if (shop == null)
			{ 
				return;
			}
            ShopPresenterTypeEnum presenterName = GetShopPresenterType(shop.Sysid);
			if (presenterName == ShopPresenterTypeEnum.None)
			{
				return;
			}

			IShopPresenter presenter = ObjectGetter.GetPresenterByName<IShopPresenter>( presenterName.ToString());
			bool bval = false;
			if (shop.Istmall == 1)
			{
				bval = presenter.EditNewPDDShop(shop); 
			}
			else
			{
				bval = presenter.EditShop(shop);
			}
			if (bval)
			{
				InitialView();
			}
		}
		

        public void EditNewPDDshop(int shopid)
        {
            Sys_shop shop = ToolServer.ShopData.GetShopById(shopid);
            if (shop == null)
            {
                return;
            }
            ShopPresenterTypeEnum presenterName = GetShopPresenterType(shop.Sysid);
            presenterName = ShopPresenterTypeEnum.ShopPresenter_Taobao;

            IShopPresenter presenter = ObjectGetter.GetPresenterByName<IShopPresenter>(presenterName.ToString());
            bool bval = false;
            bval = presenter.EditNewPDDShop(shop);
            if (bval)
            {
                InitialView();
            }
        }

        public void EditOldPDDshop(int shopid)
        {
            Sys_shop shop = ToolServer.ShopData.GetShopById(shopid);
            if (shop == null)
            {
                return;
            }
            ShopPresenterTypeEnum presenterName = GetShopPresenterType(shop.Sysid);
            presenterName = ShopPresenterTypeEnum.ShopPresenter_Taobao;

            IShopPresenter presenter = ObjectGetter.GetPresenterByName<IShopPresenter>(presenterName.ToString());
            bool bval = false;
            bval = presenter.EditOldPDDShop(shop);
            if (bval)
            {
                InitialView();
            }
        }

		public void OnDelShop(int shopid)
		{
			this._proxy.DelShop(shopid);
			this.InitialView();
		}

		public void OnRefreshShop(int shopid)
		{
			ToolServer.ShopData.RefreshShopBaseData(shopid);
		}

		public void OnToolsClick(string code,string name)
		{
			IMainFramePresenter presenter = ObjectGetter.GetPresenter<IMainFramePresenter>();
			presenter.OpenTool(code, name,null);
		}

		public void DelShop(int shopid)
		{
			this._proxy.DelShop(shopid);
		}

		#endregion

		#region 

		private ShopPresenterTypeEnum GetShopPresenterType(int sysid)
		{
			try
			{
				switch (sysid)
				{
					case 1:
					case 2:
					case 5:
					case 7:
					case 8:
					case 11:
					case 9:
					case 12:
					case 18:
					case 15:
					case 10:
					case 22:
					case 21:
					case 26:
                        return (ShopPresenterTypeEnum)sysid;
				}
				return ShopPresenterTypeEnum.None;
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
				return ShopPresenterTypeEnum.None;
			}
		}

		private ShopServiceTypeEnum GetShopServiceType(int sysid)
		{
			try
			{
				switch (sysid)
				{
					case 1:
					case 2:
					case 5:
					case 7:
					case 8:
					case 11:
					case 9:
					case 12:
					case 18:
					case 15:
					case 10:
					case 22:
					case 21:
					case 26:
						return (ShopServiceTypeEnum)sysid;
				}
				return ShopServiceTypeEnum.None;
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
				return ShopServiceTypeEnum.None;
			}
		}
		#endregion
	}
}
