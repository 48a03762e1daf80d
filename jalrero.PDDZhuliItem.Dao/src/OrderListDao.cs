using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IDao;

namespace jalrero.PDDZhuliItem.Dao
{
    public class CommonBaseDao
    {
        protected Renrafen.DataUtil.Session Session
        {
            get
            {
                string code = jalrero.PDDZhuliItem.Common.CommonData.ToolCode;
                if (string.IsNullOrEmpty(code))
                {
                    throw new Exception("ToolCode不可以为空");
                }
                string connString = jalrero.PDDZhuliItem.Common.CommonData.ConnString;
                return new Renrafen.DataUtil.Session(AppConfig.DbType, connString);
            }
        }

    }
    public class OrderListDao : CommonBaseDao, IOrderListDao
    {
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public Sp_pddItem GetSpItem(int id)
        {
            return Session.GetFristEntityByWhere<Sp_pddItem>("id={0}", id);
        }

        public IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord)
        {
            string where = "1=1";
            if (shopId != 0)
            {
                where = where + " and  shopId = " + shopId;
            }
            where = where + " and Upload_state=" + state;
            if (!string.IsNullOrEmpty(keyWord) && keyWord.IndexOf(",") < 0 && keyWord.Trim() != "商品名称")
            {
                if (keyWord.IndexOf(" ") >= 0)
                {
                    string[] s = keyWord.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (s.Length > 1)
                    {
                        where += " and (";
                        for (int i = 0; i < s.Length; i++)
                        {
                            if (i != s.Length - 1)
                            {
                                where = where + " goods_name like '%" + EscapeSql(s[i]) + "%' and";
                            }
                            else
                            {
                                where = where + " goods_name like '%" + EscapeSql(s[i]) + "%'";
                            }
                        }
                        where += ")";
                    }
                    else
                    {
                        where = where + " and goods_name like '%" + EscapeSql(keyWord) + "%'";
                    }
                }
                else
                {
                    where = where + " and goods_name like '%" + EscapeSql(keyWord) + "%'";
                }
            }
            where += " order by id desc";
            return Session.GetEntityListByWhere<Sp_pddItem>(where);
        }

        public void DeleteCommitItem()
        {
            Session.DeleteByWhere<Sp_pddItem>("Upload_state = 1");
        }

        public Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item)
        {
            return Session.InsertOrUpdateByKey<Sp_pddItem>(item);
        }

        public void InsertSkuList(IList<Sp_sku> skuList)
        {
            Session.InsertList<Sp_sku>(skuList);
        }

        public void InsertPropertyList(IList<Sp_property> propertyList)
        {
            foreach (Sp_property temp in propertyList)
            {
                Session.DeleteByWhere<Sp_property>("itemid = " + temp.Itemid + " and template_pid = " + temp.Template_pid);
            }
            Session.InsertList<Sp_property>(propertyList);
        }

        public void InsertImgList(IList<Sp_img> imgList)
        {
            for (int i = 0; i < imgList.Count; i++)
            {
                if (!string.IsNullOrEmpty(imgList[i].Url))
                {
                    Session.Insert<Sp_img>(imgList[i]);
                }
            }
        }

        public void reflushCastTemplate(int shopId, IList<Pdd_template> costTemplateList)
        {
            Session.DeleteByWhere<Pdd_template>("shopid = " + shopId);
            Session.InsertList<Pdd_template>(costTemplateList);
        }

        public IList<Sp_img> GetSpImgList(int id)
        {
            return Session.GetEntityListByWhere<Sp_img>("itemid = " + id + " order by type , priority");
        }

        public IList<Sp_sku> GetSpSkuList(int id)
        {
            return Session.GetEntityListByWhere<Sp_sku>("itemid = " + id);
        }

        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_property>("itemid = " + itemId);
        }

        public void SaveItem(Sp_pddItem item)
        {
            Session.UpdateByKey(item);
        }

        public void SaveImgList(IList<Sp_img> imgList)
        {
            foreach (Sp_img temp in imgList)
            {
                if (!string.IsNullOrEmpty(temp.Url))
                {
                    Session.UpdateByKey(temp);
                }
            }
            GC.Collect();
        }

        public void SaveSkuList(IList<Sp_sku> skuList)
        {
            foreach (Sp_sku temp in skuList)
            {
                Session.UpdateByKey(temp);
            }
            GC.Collect();
        }

        public void SavePropertyList(IList<Sp_property> propertyList, int itemid)
        {
            Session.DeleteByWhere<Sp_property>("itemid in (" + itemid + ")");
            InsertPropertyList(propertyList);
        }

        public void delItemListByIds(IList<int> itemIdList)
        {
            string itemIdStr = "";
            foreach (int itemId in itemIdList)
            {
                itemIdStr += itemId + ",";
            }
            itemIdStr = itemIdStr.Trim(',');
            //删除物理图片
            IList<Sp_pddItem> itemList = Session.GetEntityListByWhere<Sp_pddItem>("id in (" + itemIdStr + ")");
            if (itemList != null && itemList.Count > 0)
            {
                foreach (Sp_pddItem temp in itemList)
                {
                    if (!string.IsNullOrEmpty(temp.picPath) && System.IO.Directory.Exists(temp.picPath))
                    {
                        try
                        {
                            System.IO.Directory.Delete(temp.picPath, true);
                        }
                        catch
                        { }
                    }
                }
            }
            Session.DeleteByWhere<Sp_pddItem>("id in (" + itemIdStr + ")");
            Session.DeleteByWhere<Sp_sku>("itemid in (" + itemIdStr + ")");
            Session.DeleteByWhere<Sp_img>("itemid in (" + itemIdStr + ")");
            Session.DeleteByWhere<Sp_property>("itemid in (" + itemIdStr + ")");
            Session.DeleteByWhere<Sp_Props>("item_id in (" + itemIdStr + ")");
        }
        public void DelSkuListByItemId(int id)
        {
            IList<Sp_sku> skuList = Session.GetEntityListByWhere<Sp_sku>("itemid = '" + id + "'"); ;
            if (skuList != null && skuList.Count > 0)
            {
                Session.DeleteByWhere<Sp_sku>("itemid = '" + id + "'");
            }
        }
        public void DelImgListByItemId(int id)
        {
            Session.DeleteByWhere<Sp_img>("itemid = '" + id + "'");
        }
        public void DelPropListByItemId(int id)
        {
            Session.DeleteByWhere<Sp_property>("itemid = '" + id + "'");
        }

        #region 商品的批量操作
        public IList<Sp_img> getImgByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_img>("itemid = " + itemId + " order by type , priority");
        }

        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_sku>("itemid = " + itemId);
        }

        public IList<Sp_pddItem> getItemByIds(IList<int> itemIdList)
        {
            String idsString = "";
            foreach (int id in itemIdList)
            {
                idsString += id + ",";
            }
            idsString = idsString.Trim(',');
            return Session.GetEntityListByWhere<Sp_pddItem>("id in (" + idsString + ")");
        }

        public IList<Sp_sku> getSkuByItemIds(IList<int> itemIdList)
        {
            String idsString = "";
            foreach (int id in itemIdList)
            {
                idsString += id + ",";
            }
            idsString = idsString.Trim(',');
            return Session.GetEntityListByWhere<Sp_sku>("itemId in (" + idsString + ")");
        }

        public IList<Sp_img> getImgByItemIds(IList<int> itemIdList)
        {
            String idsString = "";
            foreach (int id in itemIdList)
            {
                idsString += id + ",";
            }
            idsString = idsString.Trim(',');
            return Session.GetEntityListByWhere<Sp_img>("itemId in (" + idsString + ")");
        }
        #endregion


        #region 作为贴片处理模块的dao
        public IList<Pdd_template> GetTemplateListByShopId(int shopId)
        {
            if (shopId == 0)
                return Session.GetAllEntity<Pdd_template>();
            else
                return Session.GetEntityListByWhere<Pdd_template>("shopid = " + shopId);
        }

        public Pdd_template SaveTemplate(Pdd_template template)
        {
            return Session.InsertOrUpdateByKey<Pdd_template>(template);
        }

        public void DeleteTemplateById(int id)
        {
            Session.DeleteByWhere<Pdd_template>("id = " + id);
        }

        public Pdd_template GetTemplateByTemplateId(string templateId)
        {
            try
            {
                return Session.GetFristEntityByWhere<Pdd_template>("Templateid = '" + EscapeSql(templateId) + "'");
            }
            catch (Exception)
            {
                return null;
            }
        }

        public IList<Sp_pddItem> GetUploadedItemList(DateTime endUploadedTime)
        {
            try
            {
                return Session.GetEntityListByWhere<Sp_pddItem>("upload_state != 0 and uploadTime <'" + endUploadedTime.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            }
            catch (Exception)
            {
                return null;
            }

        }

        public void InsertPddUploadInfo(Pdd_uploadInfo uploadinfo)
        {
            Session.Insert<Pdd_uploadInfo>(uploadinfo);
        }

        public IList<Pdd_uploadInfo> GetUploadInfoList(int shopid, String sysID, String itemOnlineKey)
        {

            String where = "shopid = " + shopid + " and sysid = '" + EscapeSql(sysID) + "' and itemonlinekey = '" + EscapeSql(itemOnlineKey) + "'";
            return Session.GetEntityListByWhere<Pdd_uploadInfo>(where);
        }
        #endregion


        public Sp_Props InsertOrUpdateSpSpec(Sp_Props spec)
        {
            return Session.InsertOrUpdateByKey<Sp_Props>(spec);
        }
        public IList<Sp_Props> getSpecByItemId(int id)
        {
            return Session.GetEntityListByWhere<Sp_Props>("item_id = " + id);
        }



    }
}
