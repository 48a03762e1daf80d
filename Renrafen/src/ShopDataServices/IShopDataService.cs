using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ShopDataServices
{
    internal interface IShopDataService : IServiceBase
    {
        IList<Sys_shop> GetShops();

        Sys_shop GetShopById(int shopId);

        /// <summary>
        /// ILoginDao declares a method with the same name and return type.
        /// </summary>
        Sys_user GetLastLoginUser();

        Sys_shop GetCurrentShop();

        IList<Sys_shopSort> GetShopSortsByShopId(int shopId);

        /// <summary>
        /// Narrows the sorts by parentId within one shop. GetShopSortsByShopId takes only the shop.
        /// </summary>
        IList<Sys_shopSort> GetShopSortsByParentId(int shopId, int parentId);

        Sys_shopSort GetShopSortById(int sortId);

        IList<Sys_shopShip> GetShopShipsByShopId(int shopId);

        Sys_shopShip GetShopShipById(int shipId);

        Sys_pictureCategory GetPictureCategory(int categoryId);

        IList<Sys_pictureCategory> GetPictureCategoryList(int shopId);

        IList<Cp_Brand> GetBrandList(int shopId);

        IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId);

        void RefreshShopBaseData(int shopId);

        void RefreshSizeMapping(int shopId);

        void RefreshShopShip(int shopId);

        void RefreshShopSort(int shopId);

        void RefreshPictureCategory(int shopId);

        /// <summary>
        /// Only this method and the Pdd refresh and delete methods return bool. The other Refresh
        /// methods return nothing.
        /// </summary>
        bool RefreshTaobaoSession(int shopId);

        IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId);

        Sys_sizeMappingTemplate GetSizeMappingTemplateById(int templateId);

        /// <summary>
        /// Takes both shopId and templateId, whereas GetSizeMappingTemplateById takes only the
        /// template id.
        /// </summary>
        Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId);

        void AddNewLog(Sys_sysLog log);

        IList<Pdd_sort> GetPddSortsByShopId(int shopId);

        IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level);

        IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentKey);

        Pdd_sort GetPddSortById(int sortId);

        bool RefreshPddSort(int shopId);

        bool DelPddSortByShopId(int shopId);

        bool RefreshPddSortNew(int shopId);

        /// <summary>
        /// Keyed by sysId rather than shopId, unlike the shop-based refresh methods above.
        /// </summary>
        void UpdateSortBySysID(int sysId);
    }
}
