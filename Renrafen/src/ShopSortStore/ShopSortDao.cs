using System.Collections.Generic;
using ConfigAccess;
using ShopSortDaos;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.DataUtil;

namespace ShopSortStore
{
    /// <summary>
    /// 店铺类目（sys_shopSort）的读取
    /// </summary>
    class ShopSortDao : AppConfigBase, IShopSortDao, IDaoBase
    {
        #region IShopSortDao 成员

        public IList<Sys_shopSort> GetShopSorts(int shopId)
        {
            string sql = "isdelete={0} and shopid={1} order by id";
            return CreateSession().GetEntityListByWhere<Sys_shopSort>(sql, new object[] { 0, shopId });
        }

        #endregion
    }
}
