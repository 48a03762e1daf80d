using jalrero.PDDZhuliCreatVideo.Common;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using jalrero.PDDZhuliCreatVideo.IDao;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;

namespace jalrero.PDDZhuliCreatVideo.Dao
{
    public class OrderListDao : CommonBaseDao, IOrderListDao
    {
        public void SaveItem(IList<Sp_pddItem> pddItemList, int shopId)
        {
            Session.DeleteByWhere<Sp_pddItem>("shopid={0}", shopId);
            Session.InsertList(pddItemList);
        }

        public IList<Sp_pddItem> GetItemsByShopId(int shopid)
        {
            return Session.GetEntityListByWhere<Sp_pddItem>("shopid={0}", shopid);
        }
        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, string videoStatus)
        {
            return GetItemsByInfo(shopid, status, goodsName, false, true, videoStatus);
        }

        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, bool checkSameName, bool hasCatchurl, string videoStatus)
        {
            var where = "shopId = " + shopid;
            if (status != -1)
            {
                where += " and is_onsale = " + status;
            }

            if (!string.IsNullOrEmpty(videoStatus))
            {
                where += " and videoStatus = '" + videoStatus.Replace("'", "''") + "'";
            }

            if (!string.IsNullOrEmpty(goodsName))
            {//模糊查询
                var safeName = goodsName.Replace("\\", "\\\\").Replace("'", "''");
                where = where + " and (Goods_name like '%" + safeName + "%' or Category_name3 like '%" + safeName + "%' or commitId like '%" + safeName + "%')";
            }
            if (checkSameName)
            {
                where = where + " and goods_name in (select goods_name from sp_pddItem ";
                if (status != -1)
                {
                    where += " where is_onsale = " + status;
                }
                where = where + " group by goods_name having count(goods_name) > 1) order by goods_name";
            }
            return Session.GetEntityListByWhere<Sp_pddItem>(where);
        }

        public IList<Sp_pddItem> GetItemsByGoodsName(string goodsName)
        {
            var sql = "Goods_name = '" + (goodsName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''") + "'";
            return Session.GetEntityListByWhere<Sp_pddItem>(sql);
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
            IList<Sys_shop> shops = ToolServer.ShopData.GetShopsBySys(new int[] { 26 });
            if (shops.Count > 0)
            {
                var shopids = "(";
                foreach (var shop in shops)
                {
                    shopids += shop.Id + ",";
                }
                shopids = shopids.Trim(new char[] { ',' }) + ")";
                Session.DeleteByWhere<Sp_pddItem>("shopid not in " + shopids);
            }
            else
            {
                Session.DeleteByWhere<Sp_pddItem>("1=1");
            }
        }
    }
}
