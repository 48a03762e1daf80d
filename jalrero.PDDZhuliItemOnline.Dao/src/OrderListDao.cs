using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItemOnline.IDao;
using jalrero.PDDZhuliItemOnline.DbEntity;

namespace jalrero.PDDZhuliItemOnline.Dao
{
    public class OrderListDao : CommonBaseDao, IOrderListDao, IDaoBase
    {
        public void SaveItem(IList<Sp_pddItem> pddItemList, int shopId)
        {
            // A null or empty list leaves the shop's stored rows as they are. A non-empty list
            // replaces them.
            if (pddItemList != null && pddItemList.Count > 0)
            {
                // The delete must come before the insert, or it would remove the new rows too. The
                // two calls run on separate Session instances.
                Session.DeleteByWhere<Sp_pddItem>("shopid={0}", shopId);
                Session.InsertList(pddItemList);
            }
        }

        public IList<Sp_pddItem> GetItemsByShopId(int shopid)
        {
            return Session.GetEntityListByWhere<Sp_pddItem>("shopid={0}", shopid);
        }

        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName)
        {
            return GetItemsByInfo(shopid, status, goodsName, false, true);
        }

        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, bool checkSameName, bool hasCatchurl)
        {
            string whereString = "shopId = " + shopid;
            // A status of -1 means is_onsale is not filtered.
            if (status != -1)
            {
                whereString += " and is_onsale = " + status;
            }
            if (!string.IsNullOrEmpty(goodsName))
            {
                // One search term is matched against goods name, third-level category and
                // commitId.
                whereString += " and (Goods_name like '%" + EscapeSql(goodsName) + "%' or Category_name3 like '%" + EscapeSql(goodsName) + "%' or commitId like '%" + EscapeSql(goodsName) + "%')";
            }
            // When hasCatchurl is false, rows with an empty or NULL catchurl are kept. When it is
            // true, only non-empty values are kept, since NULL fails the != test.
            if (!hasCatchurl)
            {
                whereString += " and (catchurl = '' or catchurl is null)";
            }
            else
            {
                whereString += " and catchurl != ''";
            }
            if (checkSameName)
            {
                // The subquery counts goods names across all shops, not just shopid. Sorting by
                // name puts rows with the same name next to each other.
                whereString += " and goods_name in (select goods_name from sp_pddItem ";
                if (status != -1)
                {
                    whereString += " where is_onsale = " + status;
                }
                whereString += " group by goods_name having count(goods_name) > 1) order by goods_name";
            }
            return Session.GetEntityListByWhere<Sp_pddItem>(whereString);
        }

        public IList<Sp_pddItem> GetItemsByGoodsName(string goodsName)
        {
            string whereString = "Goods_name = '" + EscapeSql(goodsName) + "'";
            return Session.GetEntityListByWhere<Sp_pddItem>(whereString);
        }

        public Sp_pddItem UpdateItem(Sp_pddItem item)
        {
            return Session.InsertOrUpdateByKey<Sp_pddItem>(item);
        }

        public Sp_pddItem GetItemById(string goodid)
        {
            return Session.GetEntityByKey<Sp_pddItem>(goodid);
        }

        public void DeleteItem()
        {
            // Rows of shops not returned for system 26 are deleted. If no shops are returned,
            // every row is deleted.
            IList<Renrafen.ToolBox.DbEntity.Sys_shop> ctl = Renrafen.ToolBox.Tool.ToolServer.ShopData.GetShopsBySys(new int[] { 26 });
            if (ctl.Count > 0)
            {
                string whereString = "(";
                foreach (Renrafen.ToolBox.DbEntity.Sys_shop item in ctl)
                {
                    whereString += item.Id + ",";
                }
                // Shop ids 3 and 7 build "(3,7,". Trim drops the trailing comma, giving "(3,7)".
                whereString = whereString.Trim(',') + ")";
                Session.DeleteByWhere<Sp_pddItem>("shopid not in " + whereString, new object[1]);
            }
            else
            {
                Session.DeleteByWhere<Sp_pddItem>("1=1", new object[1]);
            }
        }

        private static string EscapeSql(string value)
        {
            // Null is returned unchanged.
            if (value == null)
            {
                return value;
            }
            // Backslashes and single quotes are doubled so MySQL reads them as literal characters
            // inside a quoted string.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
