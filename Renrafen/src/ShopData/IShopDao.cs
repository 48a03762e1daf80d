using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using System.Collections.Generic;

namespace ShopData
{
    internal interface IShopDao : IDaoBase
    {
        IList<Sys_shop> GetShopsBySysId(int operateCode);
        IList<Sys_shop> GetShopsBySysIdContainsDel(int sysId);
        IList<Sys_shop> GetShops();
        IList<Sys_shop> GetShopsContainsDel();
        void InsertOrUpdateShop(Sys_shop shop);
        Sys_shop GetShopById(int id);
        Sys_shop GetCurrentShop();
        Sys_user GetLastLoginUser();
        IList<Sys_shopSort> GetShopSortsByShopId(int id);
        IList<Sys_shopSort> GetShopSortsByParentId(int parentid, int shopid);
        void SaveUserSortToSysSort(IList<User_sort> userSorts);
        Sys_shopSort GetShopSortById(int sortId);
        IList<Sys_shopShip> GetShopShipsByShopId(int shopId);
        IList<Cp_Brand> GetBrandList(int shopId);
        IList<Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId);
        Sys_shopShip GetShopShipById(int shipId);
        Sys_pictureCategory GetPictureCategory(int id);
        IList<Sys_pictureCategory> GetPictureCategoryList(int shopId);
        void SavePictureCategory(IList<Sys_pictureCategory> list, int shopId);
        void SaveBrand(IList<Cp_Brand> list, int shopId);
        void SaveBookSalescatalog(IList<Sn_bookSalescatalog> list, int shopId);

        void UpdateShopInfo(Sys_shop shopData);
        void SaveSizeMappingTemplate(IList<Sys_sizeMappingTemplate> list, int shopId);
        void SaveShopAfterSaleShip(IList<Sys_ShopAfterSaleShip> list, int shopId);
        void SaveShopShip(IList<Sys_shopShip> list, int shopId);
        void SaveShopSort(IList<Sys_shopSort> list, int shopId);
        void SaveUserSort(IList<User_sort> list, int shopId);
        IList<Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int p);
        Sys_sizeMappingTemplate GetSizeMappingTemplateById(int templateId);
        Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId);
        void AddNewLog(Sys_sysLog sysLog);


        IList<Pdd_sort> GetPddSortsByShopId(int shopId);
        IList<Pdd_sort> GetPddSortsByParentKey(int shopId, int parentKey);

        Pdd_sort GetPddSortById(int id);
        bool DelPddSortByShopId(int shopId);
        IList<Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId,int level);
        IList<Pdd_sort> SavePddSorts(IList<Pdd_sort> pdd_SortsNeedAdd);
        Pdd_sort SavePddSorts(Pdd_sort  pdd_SortNeedAdd);

        string GetOutG(string s);
    }
}
