using System.Collections.Generic;
using jalrero.PDDZhuliDDJBItem.Common;
using jalrero.PDDZhuliDDJBItem.DbEntity;
using jalrero.PDDZhuliDDJBItem.IDao;
using Renrafen.ToolBox.Tool;
using System.Linq;

namespace jalrero.PDDZhuliDDJBItem.Dao
{
    public class OrderListDao : CommonBaseDao, IOrderListDao
    {
        /// <summary>
        /// 保存宝贝
        /// </summary>
        /// <param name="pddItemList">宝贝数据</param>
        /// <param name="shopId">店铺ID</param>
        public void SaveItem(IList<Sp_pddItem> pddItemList, int shopId)
        {
            if (pddItemList != null && pddItemList.Count > 0)
            {
                Session.DeleteByWhere<Sp_pddItem>("shopid={0}", shopId);
                Session.InsertList(pddItemList);
            }
        }

        /// <summary>
        /// 获取商家宝贝
        /// </summary>
        /// <param name="shopid">商家ID</param>
        /// <returns>宝贝列表</returns>
        public IList<Sp_pddItem> GetItemsByShopId(int shopid)
        {
            return Session.GetEntityListByWhere<Sp_pddItem>("shopid={0}", shopid);
        }

        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, int cpsStatus)
        {
            return GetItemsByInfo(shopid, status, goodsName, false, true, cpsStatus);
        }
        /// <summary>
        /// 获取商家宝贝
        /// </summary>
        /// <returns>宝贝列表</returns>
        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, bool checkSameName, bool hasCatchurl)
        {
            return GetItemsByInfo(shopid, status, goodsName, checkSameName, hasCatchurl, -1);
        }

        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, bool checkSameName, bool hasCatchurl, int cpsStatus)
        {
            var whereStr = "shopId = " + shopid;
            if (status != -1)
            {
                whereStr += " and is_onsale = " + status;
            }
            if (cpsStatus != -1)
            {
                whereStr += " and cpsstatus = " + cpsStatus;
            }
            if (!string.IsNullOrEmpty(goodsName))
            {
                var safeName = goodsName.Replace("\\", "\\\\").Replace("'", "''");
                whereStr += " and (Goods_name like '%" + safeName + "%' or Category_name3 like '%" + safeName + "%' or commitId like '%" + safeName + "%')";
            }
            if (checkSameName)
            {
                whereStr += " and goods_name in (select goods_name from sp_pddItem ";
                if (status != -1)
                {
                    whereStr += " where is_onsale = " + status;
                }
                whereStr += " group by goods_name having count(goods_name) > 1) order by goods_name";
            }
            return Session.GetEntityListByWhere<Sp_pddItem>(whereStr);
        }

        /// <summary>
        /// 获取商家宝贝
        /// </summary>
        /// <returns>宝贝列表</returns>
        public IList<Sp_pddItem> GetItemsByGoodsName(string goodsName)
        {
            var safeName = (goodsName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            var whereStr = "Goods_name = '" + safeName + "'";
            return Session.GetEntityListByWhere<Sp_pddItem>(whereStr);
        }

        /// <summary>
        /// 更新宝贝
        /// </summary>
        /// <param name="item">宝贝id</param>
        public Sp_pddItem UpdateItem(Sp_pddItem item)
        {
            return Session.InsertOrUpdateByKey(item);
        }

        public Sp_pddItem GetItemById(string goodid)
        {
            return Session.GetEntityByKey<Sp_pddItem>(goodid);
        }

        public void DeleteItem()
        {
            var shops = ToolServer.ShopData.GetShopsBySys(new[] { 26 });
            if (shops.Count > 0)
            {
                var shopIds = "(";
                foreach (var shop in shops)
                {
                    shopIds += shop.Id + ",";
                }
                shopIds = shopIds.Trim(',') + ")";
                Session.DeleteByWhere<Sp_pddItem>("shopid not in "+ shopIds);
            }
            else
            {
                Session.DeleteByWhere<Sp_pddItem>("1=1");
            }
        }
    }
}
