using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using ShopData;
using ShopDataServices;
using ShopSync;
using AlibabaShopSync;
using TELBEVEL.Request;
using TELBEVEL.Response;

namespace MarketplaceSync
{
    /// <summary>
    /// 店铺数据服务：读本地的店铺数据，并按平台从淘宝/天猫（ShopSyncer）、1688（ShopDataSync）、拼多多下载刷新
    /// </summary>
    internal class MarketplaceSyncService : IShopDataService, IServiceBase
    {
        private const int SysAlibaba = 7;

        private IShopDao _dao;

        public MarketplaceSyncService(IShopDao dao)
        {
            _dao = dao;
        }

        #region 读取

        public IList<Sys_shop> GetShops() { return _dao.GetShops(); }

        public Sys_shop GetShopById(int shopId) { return _dao.GetShopById(shopId); }

        public Sys_user GetLastLoginUser() { return _dao.GetLastLoginUser(); }

        public Sys_shop GetCurrentShop() { return _dao.GetCurrentShop(); }

        public IList<Sys_shopSort> GetShopSortsByShopId(int shopId) { return _dao.GetShopSortsByShopId(shopId); }

        public IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentId) { return _dao.GetShopSortsByParentId(shopId, parentId); }

        public Sys_shopSort GetShopSortById(int sortId) { return _dao.GetShopSortById(sortId); }

        public IList<Sys_shopShip> GetShopShipsByShopId(int shopId) { return _dao.GetShopShipsByShopId(shopId); }

        public Sys_shopShip GetShopShipById(int shipId) { return _dao.GetShopShipById(shipId); }

        public Sys_pictureCategory GetPictureCategory(int categoryId) { return _dao.GetPictureCategory(categoryId); }

        public IList<Sys_pictureCategory> GetPictureCategoryList(int shopId) { return _dao.GetPictureCategoryList(shopId); }

        public IList<Cp_Brand> GetBrandList(int shopId) { return _dao.GetBrandList(shopId); }

        public IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId) { return _dao.GetAfterSaleShipList(shopId); }

        public IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId) { return _dao.GetSizeMappingTemplateList(shopId); }

        public Sys_sizeMappingTemplate GetSizeMappingTemplateById(int templateId) { return _dao.GetSizeMappingTemplateById(templateId); }

        public Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId) { return _dao.GetSizeMappingTemplateByShopIdAndTempId(shopId, templateId); }

        public void AddNewLog(Sys_sysLog log) { _dao.AddNewLog(log); }

        public IList<Pdd_sort> GetPddSortsByShopId(int shopId) { return _dao.GetPddSortsByShopId(shopId); }

        public IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level) { return _dao.GetPddSortsByShopIdAndLevel(shopId, level); }

        public IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentKey) { return _dao.GetPddSortsByParentKey(shopId, parentKey); }

        public Pdd_sort GetPddSortById(int sortId) { return _dao.GetPddSortById(sortId); }

        public bool DelPddSortByShopId(int shopId) { return _dao.DelPddSortByShopId(shopId); }

        #endregion

        #region 刷新

        /// <summary>
        /// 下载店铺的全部基础数据
        /// </summary>
        public void RefreshShopBaseData(int shopId)
        {
            Sys_shop shop = _dao.GetShopById(shopId);
            if (shop == null)
            {
                return;
            }
            if (shop.Sysid == SysAlibaba)
            {
                ShopDataSync.GetInstance().SyncShop(shop);
            }
            else if (IsTaobao(shop))
            {
                ShopSyncer.GetInstance().SyncShop(shop);
            }
        }

        public void RefreshSizeMapping(int shopId)
        {
            if (IsTaobao(_dao.GetShopById(shopId)))
            {
                ShopSyncer.GetInstance().SyncSizeMappingTemplates(shopId);
            }
        }

        public void RefreshShopShip(int shopId)
        {
            Sys_shop shop = _dao.GetShopById(shopId);
            if (shop != null && shop.Sysid == SysAlibaba)
            {
                ShopDataSync.GetInstance().SyncDeliveryTemplates(shop);
            }
            else if (IsTaobao(shop))
            {
                ShopSyncer.GetInstance().SyncShipTemplates(shopId);
            }
        }

        public void RefreshShopSort(int shopId)
        {
            Sys_shop shop = _dao.GetShopById(shopId);
            if (shop == null)
            {
                return;
            }
            if (shop.Sysid == SysAlibaba)
            {
                ShopDataSync.GetInstance().SyncShopSorts(shop);
            }
            else if (IsTaobao(shop))
            {
                ShopSyncer.GetInstance().SyncShopSorts(shop);
            }
        }

        public void RefreshPictureCategory(int shopId)
        {
            Sys_shop shop = _dao.GetShopById(shopId);
            if (shop != null && shop.Sysid == SysAlibaba)
            {
                ShopDataSync.GetInstance().SyncPictureCategories(shop);
            }
            else if (IsTaobao(shop))
            {
                ShopSyncer.GetInstance().SyncPictureCategories(shopId);
            }
        }

        /// <summary>
        /// 淘宝授权过期时刷新（需要时静默重新授权）
        /// </summary>
        public bool RefreshTaobaoSession(int shopId)
        {
            Sys_shop shop = _dao.GetShopById(shopId);
            if (!IsTaobao(shop))
            {
                return false;
            }
            return ShopAuthentication.ShopSessionCache.GetTopContext(shop, true, true) != null;
        }

        /// <summary>
        /// 拼多多标准类目（pdd.goods.cats.get）
        /// </summary>
        public bool RefreshPddSort(int shopId)
        {
            PddClients.PddShopClient client = ShopTokenManager.GetPddAppInfo(shopId);
            if (client == null)
            {
                return false;
            }
            pddGoodsCatsGetResponse rsp = client.Execute(new pddGoodsCatsGetRequest());
            if (rsp == null || rsp.Response == null)
            {
                return false;
            }
            return SavePddSorts(shopId, rsp.Response.SortList);
        }

        /// <summary>
        /// 店铺已授权的拼多多类目（新类目接口）
        /// </summary>
        public bool RefreshPddSortNew(int shopId)
        {
            PddClients.PddShopClient client = ShopTokenManager.GetPddAppInfo(shopId);
            if (client == null)
            {
                return false;
            }
            pddGoodsAuthorizationCatsResponse rsp = client.Execute(new pddGoodsAuthorizationCatsRequest());
            if (rsp == null || rsp.Response == null)
            {
                return false;
            }
            return SavePddSorts(shopId, rsp.Response.SortList);
        }

        /// <summary>
        /// 刷新某平台所有店铺的类目
        /// </summary>
        public void UpdateSortBySysID(int sysId)
        {
            IList<Sys_shop> shops = _dao.GetShopsBySysId(sysId);
            for (int i = 0; i < shops.Count; i++)
            {
                RefreshShopSort(shops[i].Id);
            }
        }

        #endregion

        /// <summary>
        /// 淘宝（1）或天猫（11）店铺
        /// </summary>
        private static bool IsTaobao(Sys_shop shop)
        {
            return shop != null && (shop.Sysid == 1 || shop.Sysid == 11);
        }

        private bool SavePddSorts(int shopId, IList<TELBEVEL.Response.Sort> sorts)
        {
            if (sorts == null || sorts.Count <= 0)
            {
                return false;
            }
            _dao.DelPddSortByShopId(shopId);
            IList<Pdd_sort> list = new List<Pdd_sort>();
            for (int i = 0; i < sorts.Count; i++)
            {
                Pdd_sort item = new Pdd_sort();
                item.Shopid = shopId;
                item.Cat_id = Renrafen.CommonUtil.DataConvert.ToLong(sorts[i].id);
                item.Cat_name = string.IsNullOrEmpty(sorts[i].cat_name) ? sorts[i].name : sorts[i].cat_name;
                item.Parent_cat_id = Renrafen.CommonUtil.DataConvert.ToLong(sorts[i].parent_id);
                item.Level = Renrafen.CommonUtil.DataConvert.ToInt(sorts[i].level);
                item.Isdelete = 0;
                item.Crtdate = DateTime.Now;
                item.Modifydate = DateTime.Now;
                list.Add(item);
            }
            _dao.SavePddSorts(list);
            return true;
        }
    }
}
