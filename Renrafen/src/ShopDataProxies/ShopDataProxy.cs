#region

using System;
using System.Collections.Generic;
using System.Drawing;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.CommonUtil;

#endregion

namespace ShopDataProxies
{
    internal class ShopDataProxy : IShopData
    {
        private ShopDataServices.IShopDataService _shopHelper;
        private App.ShopSorts.IShopSortPresenter _shopSortOperationPresenter;
        private App.MainFrame.IMainFramePresenter _shopEditorOperationPresenter;

        #region Constructor

        public ShopDataProxy(ShopDataServices.IShopDataService shopDataService)
        {
            _shopHelper = null;
            _shopSortOperationPresenter = null;
            _shopEditorOperationPresenter = null;
            this._shopHelper = shopDataService;
        }

        #endregion

        #region Presenters

        private App.ShopSorts.IShopSortPresenter GetShopSortPresenter()
        {
            if (_shopSortOperationPresenter == null)
            {
                _shopSortOperationPresenter = ObjectGetter
                    .GetPresenter<App.ShopSorts.IShopSortPresenter>();
            }
            return _shopSortOperationPresenter;
        }

        private App.MainFrame.IMainFramePresenter GetMainFramePresenter()
        {
            if (_shopEditorOperationPresenter == null)
            {
                _shopEditorOperationPresenter = ObjectGetter
                    .GetPresenter<App.MainFrame.IMainFramePresenter>();
            }
            return _shopEditorOperationPresenter;
        }

        #endregion

        #region Shop operations

        public void EditShop(int shopId, string shopName)
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            presenter.OnViewShop(shopId);
        }

        public void EditNewPDDshop(int shopId)
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            presenter.EditNewPDDshop(shopId);
        }

        public bool RefreshPDDCookieNoCode(int shopId)
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            return presenter.RefreshPDDCookieNoCode(shopId);
        }

        public void EditOldPDDshop(int shopId)
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            presenter.EditOldPDDshop(shopId);
        }

        public bool AddNewShop()
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            return presenter.AddNewShop();
        }

        public bool AddNewTBShop()
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            return presenter.AddNewTBShop();
        }

        public bool AddNewVDianShop()
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            return presenter.AddNewVDianShop();
        }

        public void delShop(int shopId)
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            presenter.DelShop(shopId);
        }

        public IList<int> SelectShopSorts(int shopId, IList<int> selectedSortIds)
        {
            return GetShopSortPresenter().SelectShopSorts(shopId, selectedSortIds);
        }

        #endregion

        #region Queries

        public IList<Sys_shop> GetShops()
        {
            return _shopHelper.GetShops();
        }

        public Sys_shop GetCurrentShop()
        {
            return _shopHelper.GetCurrentShop();
        }

        public Sys_user GetLastLoginUser()
        {
            return _shopHelper.GetLastLoginUser();
        }

        public Sys_shop GetShopById(int shopId)
        {
            return _shopHelper.GetShopById(shopId);
        }

        public IList<Sys_shopSort> GetShopSortsByShopId(int shopId)
        {
            return _shopHelper.GetShopSortsByShopId(shopId);
        }

        public IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentId)
        {
            return _shopHelper.GetShopSortsByParentId(shopId, parentId);
        }

        public Sys_shopSort GetShopSortById(int sortId)
        {
            return _shopHelper.GetShopSortById(sortId);
        }

        public IList<Sys_shopShip> GetShopShipsByShopId(int shopId)
        {
            return _shopHelper.GetShopShipsByShopId(shopId);
        }

        public Sys_shopShip GetShopShipById(int shipId)
        {
            return _shopHelper.GetShopShipById(shipId);
        }

        public Sys_pictureCategory GetPictureCategory(int categoryId)
        {
            return _shopHelper.GetPictureCategory(categoryId);
        }

        public IList<Sys_pictureCategory> GetPictureCategoryList(int shopId)
        {
            return _shopHelper.GetPictureCategoryList(shopId);
        }

        public void UpdateSortBySysID(int sysId)
        {
            _shopHelper.UpdateSortBySysID(sysId);
        }

        public IList<BeanWithImg> GetShopBeanImgs()
        {
            IList<BeanWithImg> result = new List<BeanWithImg>();
            IList<Sys_shop> shops = _shopHelper.GetShops();
            BeanWithImg bean = null;
            Image image = null;
            bool isTmall = false;
            for (int i = 0; i < shops.Count; i++)
            {
                isTmall = shops[i].Istmall == 0 ? false : true;
                image = ToolServer.GetSysImg(shops[i].Sysid, isTmall);
                bean = new BeanWithImg(shops[i].Name, shops[i].Id.ToString(), image);
                result.Add(bean);
            }
            return result;
        }

        public bool AddNewShopBySys(int[] sysIds)
        {
            var presenter = ObjectGetter.GetPresenter<ShopSetPresenter.IShopSetPresenter>();
            return presenter.AddNewShopBySys(sysIds);
        }

        public IList<Sys_shop> GetShopsBySys(int[] sysIds)
        {
            IList<Sys_shop> shops = _shopHelper.GetShops();
            if (sysIds == null || sysIds.Length <= 0 || shops.Count <= 0)
            {
                return shops;
            }
            else
            {
                Dictionary<int, int> sysIdSet = new Dictionary<int, int>();
                int i = 0;
                for (; i < sysIds.Length; i++)
                {
                    sysIdSet[sysIds[i]] = sysIds[i];
                }
                i = 0;
                for (; i < shops.Count; i++)
                {
                    if (!sysIdSet.ContainsKey(shops[i].Sysid))
                    {
                        shops.Remove(shops[i]);
                        i--;
                    }
                }
                return shops;
            }
        }

        public IList<BeanWithImg> GetShopBeanImgsBySys(int[] sysIds)
        {
            Dictionary<int, int> sysIdSet = new Dictionary<int, int>();
            int i;
            if (sysIds != null && sysIds.Length > 0)
            {
                for (i = 0; i < sysIds.Length; i++)
                {
                    sysIdSet[sysIds[i]] = sysIds[i];
                }
            }
            IList<BeanWithImg> result = new List<BeanWithImg>();
            IList<Sys_shop> shops = _shopHelper.GetShops();
            BeanWithImg bean = null;
            Image image = null;
            for (i = 0; i < shops.Count; i++)
            {
                if (sysIdSet.Count > 0 && !sysIdSet.ContainsKey(shops[i].Sysid))
                {
                    continue;
                }
                bool isTmall = shops[i].Istmall == 0 ? false : true;
                image = ToolServer.GetSysImg(shops[i].Sysid, isTmall);
                bean = new BeanWithImg(shops[i].Name, shops[i].Id.ToString(), image);
                result.Add(bean);
            }
            return result;
        }

        public IList<Cp_Brand> GetBrandList(int shopId)
        {
            return _shopHelper.GetBrandList(shopId);
        }

        public IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId)
        {
            return _shopHelper.GetAfterSaleShipList(shopId);
        }

        #endregion

        #region Refresh

        public void RefreshShopBaseData(int shopId)
        {
            _shopHelper.RefreshShopBaseData(shopId);
        }

        public void RefreshSizeMapping(int shopId)
        {
            _shopHelper.RefreshSizeMapping(shopId);
        }

        public void RefreshShopShip(int shopId)
        {
            _shopHelper.RefreshShopShip(shopId);
        }

        public void RefreshShopSort(int shopId)
        {
            _shopHelper.RefreshShopSort(shopId);
        }

        public void RefreshPictureCategory(int shopId)
        {
            _shopHelper.RefreshPictureCategory(shopId);
        }

        public bool RefreshTaobaoSession(int shopId)
        {
            return _shopHelper.RefreshTaobaoSession(shopId);
        }

        public IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId)
        {
            return _shopHelper.GetSizeMappingTemplateList(shopId);
        }

        public Sys_sizeMappingTemplate GetSizeMappingTemplateById(int templateId)
        {
            return _shopHelper.GetSizeMappingTemplateById(templateId);
        }

        public Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId)
        {
            return _shopHelper.GetSizeMappingTemplateByShopIdAndTempId(shopId, templateId);
        }

        public void AddNewLog(Sys_sysLog log)
        {
            _shopHelper.AddNewLog(log);
        }

        #endregion

        #region PDD sorts

        public IList<Pdd_sort> GetPddSortsByShopId(int shopId)
        {
            return _shopHelper.GetPddSortsByShopId(shopId);
        }

        public IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentKey)
        {
            return _shopHelper.GetPddSortsByParentKey(shopId, parentKey);
        }

        public IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level)
        {
            return _shopHelper.GetPddSortsByShopIdAndLevel(shopId, level);
        }

        public Pdd_sort GetPddSortById(int sortId)
        {
            return _shopHelper.GetPddSortById(sortId);
        }

        public bool RefreshPddSort(int shopId)
        {
            Sys_shop shop = _shopHelper.GetShopById(shopId);
            if (shop != null)
            {
                if (shop.Istmall == 1)
                {
                    return _shopHelper.RefreshPddSortNew(shopId);
                }
            }
            return _shopHelper.RefreshPddSort(shopId);
        }

        public bool DelPddSortByShopId(int shopId)
        {
            return _shopHelper.DelPddSortByShopId(shopId);
        }

        #endregion

        public void ShowShopSetView()
        {
            GetMainFramePresenter().OnOpenShopSet();
        }
    }
}
