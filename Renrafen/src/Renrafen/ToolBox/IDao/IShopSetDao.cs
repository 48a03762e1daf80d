using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
namespace Renrafen.ToolBox.IDao
{
    interface IShopSetDao : IDaoBase
    {
        void InsertOrUpdateShop(Sys_shop shop);

        IList<Sys_shop> GetShops();

        void DeleteShop(int shopId);

        Sys_shop GetShopBySysIdAndAcount(int sysId, string acount);

        /// <summary>
        /// Variant of GetShopBySysIdAndAcount whose name says deleted shops are included; pick the
        /// one that matches the caller's intent.
        /// </summary>
        Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId, string acount);

        Sys_shop GetShopByName(string shopName);

        Sys_shop GetShopById(int shopId);
    }
}
