using System.Collections.Generic;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.IDao;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.Dao
{
    public class PDDItemDao : CommonBaseDao, IPDDItemDao
    {
        public Sp_pddItem GetSpItem(int id)
        {
            return Session.GetFristEntityByWhere<Sp_pddItem>("id={0}", id);
        }
        public IList<Sp_img> getImgByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_img>("itemid = " + itemId + " order by type , priority");
        }

        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_sku>("itemid = " + itemId);
        }

        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_property>("itemid = " + itemId);
        }

        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList)
        {
            Save(item, imgList, skuList, null);
        }

        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList)
        {
            Sp_pddItem newItem = Session.InsertOrUpdateByKey<Sp_pddItem>(item);
            foreach (Sp_img temp in imgList)
            {
                temp.Itemid = newItem.Id;
            }
            Session.DeleteByWhere<Sp_img>("itemid = " + newItem.Id);
            Session.InsertList<Sp_img>(imgList);

            foreach (Sp_sku temp in skuList)
            {
                temp.Itemid = newItem.Id;
            }
            Session.DeleteByWhere<Sp_sku>("itemid = " + newItem.Id);
            Session.InsertList<Sp_sku>(skuList);

            if (propertyList == null)
            {
                return;
            }
            foreach (Sp_property temp in propertyList)
            {
                temp.Itemid = newItem.Id;
            }
            Session.DeleteByWhere<Sp_property>("itemid = " + newItem.Id);
            Session.InsertList<Sp_property>(propertyList);
        }

        public void SaveNew(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList, IList<Sp_Props> props)
        {
            Sp_pddItem newItem = Session.InsertOrUpdateByKey<Sp_pddItem>(item);
            foreach (Sp_img temp in imgList)
            {
                temp.Itemid = newItem.Id;
            }
            Session.DeleteByWhere<Sp_img>("itemid = " + newItem.Id);
            Session.InsertList<Sp_img>(imgList);

            foreach (Sp_sku temp in skuList)
            {
                temp.Itemid = newItem.Id;
            }
            Session.DeleteByWhere<Sp_sku>("itemid = " + newItem.Id);
            Session.InsertList<Sp_sku>(skuList);

            foreach (Sp_property temp in propertyList)
            {
                temp.Itemid = newItem.Id;
            }
            Session.DeleteByWhere<Sp_property>("itemid = " + newItem.Id);
            Session.InsertList<Sp_property>(propertyList);

            foreach (Sp_Props temp in props)
            {
                temp.ItemId = newItem.Id;
            }
            Session.DeleteByWhere<Sp_Props>("item_id = " + newItem.Id);
            Session.InsertList<Sp_Props>(props);
        }
        public IList<Sp_Props> getSpecByItemId(int itemId)
        {
            return Session.GetEntityListByWhere<Sp_Props>("item_id = " + itemId);
        }
    }
}
