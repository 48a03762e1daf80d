using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;

namespace ShopStoreData
{
    internal interface IShopStoreDao : IDaoBase
    {
        void InsertOrUpdateShop(Sys_shop shop);
        System.Collections.Generic.IList<Sys_shop> GetShops();
        void DeleteShop(int shopId);
        Sys_shop GetShopBySysIdAndAcount(int sendFlag,string account);
        Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId,string account);
        Sys_shop GetShopByName(string name);
        Sys_shop GetShopById(int id);
    }
}
