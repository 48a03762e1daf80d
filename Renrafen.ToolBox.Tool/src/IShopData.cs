using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 处理店铺相关数据接口类
    /// </summary>
    public interface IShopData
    {
        #region add or update

        /// <summary>
        /// The bool result lets the caller tell whether a shop was actually added.
        /// </summary>
        bool AddNewShop();

        /// <summary>
        /// Takes the same sysIds array that GetShopsBySys and GetShopBeanImgsBySys filter on.
        /// </summary>
        bool AddNewShopBySys(int[] sysIds);

        void EditShop(int shopId, string editReason);

        #endregion

        #region 获取店铺数据

        /// <summary>
        /// 获取所有店铺列表对象
        /// </summary>
        IList<Sys_shop> GetShops();

        /// <summary>
        /// 获取指定系统的店铺列表对象
        /// </summary>
        IList<Sys_shop> GetShopsBySys(int[] sysIds);

        /// <summary>
        /// 获取当前店铺对象
        /// </summary>
        Sys_shop GetCurrentShop();

        /// <summary>
        /// 获取最近使用的登录人
        /// </summary>
        Sys_user GetLastLoginUser();

        /// <summary>
        /// 获取所有店铺列表（无所属平台）
        /// </summary>
        IList<BeanWithImg> GetShopBeanImgs();

        /// <summary>
        /// 获取指定平台的列表（无所属平台）
        /// </summary>
        IList<BeanWithImg> GetShopBeanImgsBySys(int[] sysIds);


        /// <summary>
        /// Uses the int shop id that every other per-shop method in this interface takes.
        /// </summary>
        Sys_shop GetShopById(int shopId);

        /// <summary>
        /// 刷新淘宝session
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        bool RefreshTaobaoSession(int shopId);
        #endregion

        #region 店铺相关数据

        /// <summary>
        /// 根据pdd与淘宝相关接口可获取，从接口获取后保存在本地。以后最好是从单据中获取
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        IList<Sys_shopSort> GetShopSortsByShopId(int shopId);
        IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId);

       Sys_shopSort GetShopSortById(int shopSortId);
       IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId);

        Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id);
        /// <summary>
        /// Needs both the shop and the template id, unlike GetSizeMappingTemplateById, which takes
        /// a single id.
        /// </summary>
        Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId);
        

        /// <summary>
        /// Returns the picked ids as a list. defaultShopIds is the list the caller passes in.
        /// </summary>
        IList<int> SelectShopSorts(int shopId, IList<int> defaultShopIds);

        IList<Sys_shopShip> GetShopShipsByShopId(int shopId);

        Sys_shopShip GetShopShipById(int shopShipId);

        /// <summary>
        /// 获取图片分类实体
        /// </summary>
        /// <param name="pictureCategoryId"></param>
        /// <returns></returns>
        Sys_pictureCategory GetPictureCategory(int pictureCategoryId);

        /// <summary>
        /// 获取图片分类列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        IList<Sys_pictureCategory> GetPictureCategoryList(int shopId);

        /// <summary>
        /// 获取品牌列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        IList<Cp_Brand> GetBrandList(int shopId);

        /// <summary>
        /// 获取售后物流列表
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId);

        #endregion

        #region 爬取数据

        /// <summary>
        /// 获取店铺基础数据
        /// </summary>
        /// <param name="shopId"></param>
        void RefreshShopBaseData(int shopId);

        /// <summary>
        /// These refresh calls return nothing, so the caller cannot tell from the call whether the
        /// refresh worked. RefreshPddSort returns a bool.
        /// </summary>
        void RefreshSizeMapping(int shopId);

        void RefreshShopShip(int shopId);

        void RefreshShopSort(int shopId);

        /// <summary>
        /// 获取图片分类列表
        /// </summary>
        /// <param name="shopId"></param>
        void RefreshPictureCategory(int shopId);
        
        #endregion

        /// <summary>
        /// Takes a whole Sys_sysLog entity, not separate fields.
        /// </summary>
        void AddNewLog(Sys_sysLog sysSysLog);


        #region 处理PDD的分类，因和别的平台不一致

        /// <summary>
        /// 获取pdd shopSort的列表
        /// </summary>
        /// <param name="shopId"></param>
        IList<Pdd_sort> GetPddSortsByShopId(int shopId);

        IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId,int level);

        /// <summary>
        /// 获取下一级的sortID.
        /// 0顶级
        /// </summary>
        /// <returns></returns>
        IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentSortId);

        /// <summary>
        /// 获取PDD的Sort
        /// </summary>
        /// <param name="shopSortId"></param>
        /// <returns></returns>
        Pdd_sort GetPddSortById(int shopSortId);


        /// <summary>
        /// 刷新PDD分类
        /// </summary>
        /// <returns></returns>
        bool RefreshPddSort(int shopid);

        /// <summary>
        /// 先删除以前的分类，再保存爬下来的分类，以便更新
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        bool DelPddSortByShopId(int shopid);

        #endregion

        /// <summary>
        /// New and old PDD shops are edited through separate methods, and both take only the shop
        /// id.
        /// </summary>
        void EditNewPDDshop(int shopId);


        void EditOldPDDshop(int shopId);


        void ShowShopSetView();



        /// <summary>
        /// 无验证码登录获取cookie
        /// </summary>
        /// <param name="shopId"></param>
        bool RefreshPDDCookieNoCode(int shopId);

        /// <summary>
        /// Like AddNewShop, the bool result reports whether a shop was added.
        /// </summary>
        bool AddNewTBShop();

        bool AddNewVDianShop();

        /// <summary>
        /// The name starts in lower case, and implementations must match it exactly.
        /// </summary>
        void delShop(int shopId);

        /// <summary>
        /// Takes a system id, not a shop id, so the update applies per system.
        /// </summary>
        void UpdateSortBySysID(int sysId);
    }
}
