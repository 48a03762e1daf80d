using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.ToolBox.Tool;
using System.Security.Cryptography;
using System.Web;
using Renrafen.ToolBox.ViewEntity;
using System.Media;
using Renrafen.ToolBox.DbEntity;
using System.Web.Services.Description;
using System.Collections;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.IPresenter;

namespace Renrafen.ToolBox.Presenter.ToolServer
{
    /// <summary>
    ///查询所有的网店
    /// </summary>
    class ShopData : IShopData
    {
        #region 字段与属性
        /// <summary>
        /// 网店数据访问接口
        /// </summary>
        Renrafen.ToolBox.IService.ToolServer.IShopDataService _shopDataService = null;


        /// <summary>
        /// Resolved lazily through SelectShopSortsPresenter.
        /// </summary>
        ISelectShopSortsPresenter _selectShopSortsPresenter=null;

        /// <summary>
        /// Resolved lazily through MainPresenter.
        /// </summary>
        IMainPresenter _mainPresenter = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shopDataService"></param>
        public ShopData(Renrafen.ToolBox.IService.ToolServer.IShopDataService shopDataService)
        {
            _shopDataService = shopDataService;
        }

        private ISelectShopSortsPresenter SelectShopSortsPresenter
        {
            get
            {
                if (_selectShopSortsPresenter == null)
                {
                    _selectShopSortsPresenter = ObjectGetter.GetPresenter<ISelectShopSortsPresenter>();
                }
                return _selectShopSortsPresenter;
            }
        }

        private IMainPresenter MainPresenter
        {
            get
            {
                if (_mainPresenter == null)
                {
                    _mainPresenter = ObjectGetter.GetPresenter<IMainPresenter>();
                }
                return _mainPresenter;
            }
        }



        /// <summary>
        /// 编辑指定ID的网店
        /// </summary>
        /// <param name="shopId">网店ID</param>
        /// <param name="editReason">编辑原因</param>
        public void EditShop(int shopId, string editReason)
        {
            // The set presenter is fetched on every call rather than kept in a field.
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            setPresenter.OnViewShop(shopId);
        }

        /// <summary>
        /// 编辑新拍拼多多网店
        /// </summary>
        /// <param name="shopId">网店ID</param>
        public void EditNewPDDshop(int shopId)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            setPresenter.EditNewPDDshop(shopId);
        }

        /// <summary>
        /// 刷新拼多多网店Cookie（免验证码）
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public bool RefreshPDDCookieNoCode(int shopId) 
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            return setPresenter.RefreshPDDCookieNoCode(shopId);
        }

        /// <summary>
        /// 编辑旧拼多多网店
        /// </summary>
        /// <param name="shopId">网店ID</param>
        public void EditOldPDDshop(int shopId)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            setPresenter.EditOldPDDshop(shopId);
        }


        /// <summary>
        /// 添加网店
        /// </summary>
        /// <returns></returns>
        public bool AddNewShop()
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            return setPresenter.AddNewShop();
        }

        /// <summary>
        /// 添加网店淘宝
        /// </summary>
        /// <returns></returns>
        public bool AddNewTBShop()
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            return setPresenter.AddNewTBShop();
        }


        /// <summary>
        /// 添加微店网店
        /// </summary>
        /// <returns></returns>
        public bool AddNewVDianShop()
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            return setPresenter.AddNewVDianShop();
        }


        /// <summary>
        /// 删除网店
        /// </summary>
        /// <param name="shopId">网店ID</param>
        public void delShop(int shopId)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            setPresenter.DelShop(shopId);
        }

        /// <summary>
        /// 选择网店分类
        /// </summary>
        /// <param name="shopId">网店ID</param>
        /// <param name="defaultShopIds">默认分类</param>
        /// <returns></returns>
        public IList<int> SelectShopSorts(int shopId, IList<int> defaultShopIds)
        {
            return SelectShopSortsPresenter.SelectShopSorts(shopId, defaultShopIds);
        }

        /// <summary>
        /// 返回所有的网店entity
        /// </summary>
        /// <returns></returns>
        public IList<Sys_shop> GetShops()
        {
            return _shopDataService.GetShops();
        }

        /// <summary>
        ///当前网店;
        /// </summary>      
        public Sys_shop GetCurrentShop()
        {
            return _shopDataService.GetCurrentShop();
        }
        /// <summary>
        ///上次登录账户
        /// </summary>      
        public Sys_user GetLastLoginUser()
        {
            return _shopDataService.GetLastLoginUser();
        }


        public Sys_shop GetShopById(int shopId)
        {
            return _shopDataService.GetShopById(shopId);
        }
        public IList<Sys_shopSort> GetShopSortsByShopId(int shopId)
        {
            return _shopDataService.GetShopSortsByShopId(shopId);
        }
        public IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId)
        {
            return _shopDataService.GetShopSortsByParentId(shopId, parentSortId);
        }

        public Sys_shopSort GetShopSortById(int shopSortId)
        {
            return _shopDataService.GetShopSortById(shopSortId);
        }

        public IList<Sys_shopShip> GetShopShipsByShopId(int shopId)
        {
            return _shopDataService.GetShopShipsByShopId(shopId);
        }
        public Sys_shopShip GetShopShipById(int shopShipId)
        {
            return _shopDataService.GetShopShipById(shopShipId);
        }

        public Sys_pictureCategory GetPictureCategory(int pictureCategoryId)
        {
            return _shopDataService.GetPictureCategory(pictureCategoryId);
        }

        public IList<Sys_pictureCategory> GetPictureCategoryList(int shopId)
        {
            return _shopDataService.GetPictureCategoryList(shopId);
        }

        public void UpdateSortBySysID(int sysId)
        {
            _shopDataService.UpdateSortBySysID(sysId);
        }


        public IList<CommonUtil.BeanWithImg> GetShopBeanImgs()
        {
            // One entry per shop, covering all platforms. Use GetShopBeanImgsBySys to filter.
            IList<CommonUtil.BeanWithImg> shopBeans = new List<CommonUtil.BeanWithImg>();
            IList<Sys_shop> shops = _shopDataService.GetShops();
            CommonUtil.BeanWithImg shopImageBean = null;
            System.Drawing.Image sysImg = null;
            bool isMall = false;
            for (int shopIndex = 0; shopIndex < shops.Count; shopIndex++)
            {
                // Any non-zero Istmall counts as mall for choosing the platform image.
                isMall = shops[shopIndex].Istmall == 0 ? false : true;
                sysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shops[shopIndex].Sysid, isMall);
                // Display text is the shop name and the value is the shop id as a string, so
                // callers must parse it back to an int.
                shopImageBean = new CommonUtil.BeanWithImg(shops[shopIndex].Name, shops[shopIndex].Id.ToString(), sysImg);
                shopBeans.Add(shopImageBean);
            }
            return shopBeans;
        }

        public bool AddNewShopBySys(int[] sysIds)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter setPresenter = ObjectGetter.GetPresenter<Renrafen.ToolBox.IPresenter.IShopSetPresenter>();
            return setPresenter.AddNewShopBySys(sysIds);
        }


        /// <summary>
        /// A null or empty sysIds, or no shops, returns the service's list unfiltered. Otherwise
        /// that same list instance is filtered in place and returned.
        /// </summary>
        public IList<Sys_shop> GetShopsBySys(int[] sysIds)
        {
            IList<Sys_shop> shops = _shopDataService.GetShops();
            if (sysIds == null || sysIds.Length <= 0 || shops.Count <= 0)
            {
                return shops;
            }
            System.Collections.Generic.Dictionary<int, int> ht = new Dictionary<int, int>();
            for (int sysIndex = 0; sysIndex < sysIds.Length; sysIndex++)
            {
                // The dictionary is used as a set, so duplicate platform ids collapse into one
                // entry.
                ht[sysIds[sysIndex]] = sysIds[sysIndex];
            }
            for (int shopIndex = 0; shopIndex < shops.Count; shopIndex++)
            {
                if (!ht.ContainsKey(shops[shopIndex].Sysid))
                {
                    // Removal shifts later items down one place. Decrementing the index makes the
                    // next pass look at the same position again. For example, removing index 2 of
                    // 5 moves the old index 3 to 2, and 2 is examined next.
                    shops.Remove(shops[shopIndex]);
                    shopIndex--;
                }
            }
            return shops;
        }


        /// <summary>
        /// Same filter as GetShopsBySys, but the list from the service is not modified and a new
        /// bean list is built instead.
        /// </summary>
        public IList<CommonUtil.BeanWithImg> GetShopBeanImgsBySys(int[] sysIds)
        {
            Dictionary<int, int> ht = new Dictionary<int, int>();
            if (sysIds != null && sysIds.Length > 0)
            {
                for (int sysIndex = 0; sysIndex < sysIds.Length; sysIndex++)
                {
                    ht[sysIds[sysIndex]] = sysIds[sysIndex];
                }
            }
            IList<CommonUtil.BeanWithImg> shopBeans = new List<CommonUtil.BeanWithImg>();
            IList<Sys_shop> shops = _shopDataService.GetShops();
            CommonUtil.BeanWithImg shopImageBean = null;
            System.Drawing.Image sysImg = null;
            for (int shopIndex = 0; shopIndex < shops.Count; shopIndex++)
            {
                // The platform filter applies only when at least one id was given. Otherwise every
                // shop is included.
                if (ht.Count > 0)
                {
                    if (!ht.ContainsKey(shops[shopIndex].Sysid))
                    {
                        continue;
                    }
                }
                // Any non-zero Istmall counts as mall, as in GetShopBeanImgs.
                bool isMall = shops[shopIndex].Istmall == 0 ? false : true;
                sysImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shops[shopIndex].Sysid, isMall);
                shopImageBean = new CommonUtil.BeanWithImg(shops[shopIndex].Name, shops[shopIndex].Id.ToString(), sysImg);
                shopBeans.Add(shopImageBean);
            }
            return shopBeans;
        }

        public IList<Cp_Brand> GetBrandList(int shopId)
        {
            return _shopDataService.GetBrandList(shopId);
        }
        /// <summary>
        /// 获取售后物流列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId)
        {
            return _shopDataService.GetAfterSaleShipList(shopId);
        }


        public void RefreshShopBaseData(int shopId)
        {
            _shopDataService.RefreshShopBaseData(shopId);
        }

        public void RefreshSizeMapping(int shopId)
        {
            _shopDataService.RefreshSizeMapping(shopId);
        }

        public void RefreshShopShip(int shopId)
        {
            _shopDataService.RefreshShopShip(shopId);
        }

        public void RefreshShopSort(int shopId)
        {
            _shopDataService.RefreshShopSort(shopId);
        }

        public void RefreshPictureCategory(int shopId)
        {
            _shopDataService.RefreshPictureCategory(shopId);
        }

        public bool RefreshTaobaoSession(int shopId)
        {
            return _shopDataService.RefreshTaobaoSession(shopId);
        }

        public IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId)
        {
            return _shopDataService.GetSizeMappingTemplateList(shopId);
        }


        public DbEntity.Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id)
        {
            return _shopDataService.GetSizeMappingTemplateById(id);
        }

        public DbEntity.Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId)
        {
            return _shopDataService.GetSizeMappingTemplateByShopIdAndTempId(shopId, templateId);
        }
        #region 日志上传

        public void AddNewLog(Sys_sysLog sysSysLog)
        {
            _shopDataService.AddNewLog(sysSysLog);
        }


        #endregion

        #region 拼多多商品类目
        /// <summary>
        /// 获取指定网店的商品类目列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Pdd_sort> GetPddSortsByShopId(int shopId)
        {
            return _shopDataService.GetPddSortsByShopId(shopId);
        }

        /// <summary>
        /// 获取指定网店和父类ID获取子类目列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="parentSortId"></param>
        /// <returns></returns>
        public IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentSortId)
        {
            return _shopDataService.GetPddSortsByParentKey(shopId, parentSortId);
        }

        /// <summary>
        /// 获取指定网店和层级获取子类目列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level)
        {
            return _shopDataService.GetPddSortsByShopIdAndLevel(shopId, level);
        }

        /// <summary>
        /// 根据类目ID获取类目实体
        /// </summary>
        /// <param name="shopSortId"></param>
        /// <returns></returns>
        public Pdd_sort GetPddSortById(int shopSortId)
        {
            return _shopDataService.GetPddSortById(shopSortId);
        }



        /// <summary>
        /// 更新拼一拼类目
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public bool RefreshPddSort(int shopid)
        {
            // For this platform, Istmall==1 selects the new category interface. A shop that is not
            // found, or any other Istmall value, uses the old interface.
            DbEntity.Sys_shop shopInfo = _shopDataService.GetShopById(shopid);
            if (shopInfo != null)
            {
                if (shopInfo.Istmall==1)
                {
                    //新类目拼多多接口
                    return _shopDataService.RefreshPddSortNew(shopid);
                }
            }
            //旧类目接口
            return _shopDataService.RefreshPddSort(shopid);
        }

        /// <summary>
        /// 网店登出时清除网店的类目
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public bool DelPddSortByShopId(int shopid)
        {
            return _shopDataService.DelPddSortByShopId(shopid);
        }




        #endregion

        /// <summary>
        /// 调用网店配置页面
        /// </summary>
        public void ShowShopSetView()
        {
            // The shop settings page is opened through the main presenter, which is resolved on
            // first use.
            MainPresenter.OnOpenShopSet();
        }


        #endregion
    }
}
