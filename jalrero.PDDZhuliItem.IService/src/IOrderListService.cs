using System;
using System.Collections.Generic;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.IService
{
    public interface IOrderListService
    {
        Sp_pddItem GetSpItem(int id);
        IList<Sp_pddItem> GetItems(int shopId, int state, string keyWord);
        Sp_pddItem InsertOrUpdateSpItem(Sp_pddItem item);
        void InsertSkuList(IList<Sp_sku> skuList);
        void InsertImgList(IList<Sp_img> imgList);
        void InsertPropertyList(IList<Sp_property> propertyList);
        void DelImgListByItemId(int id);
        IList<Sp_img> GetSpImgList(int id);
        IList<Sp_sku> GetSpSkuList(int id);
        IList<Sp_property> getPropertyByItemId(int itemId);
        void SaveItem(Sp_pddItem item);
        void SaveImgList(IList<Sp_img> imgList);
        void SaveSkuList(IList<Sp_sku> skuList);
        void SavePropertyList(IList<Sp_property> propertyList, int itemid);
        void delItemListByIds(IList<int> itemIdList);
        IList<Sp_img> getImgByItemId(int itemId);
        IList<Sp_sku> getSkuByItemId(int itemId);
        IList<Sp_pddItem> getItemByIds(IList<int> itemIdList);
        IList<Sp_sku> getSkuByItemIds(IList<int> itemIdList);
        IList<Sp_img> getImgByItemIds(IList<int> itemIdList);
        IList<Pdd_template> GetTemplateListByShopId(int shopId);
        Pdd_template SaveTemplate(Pdd_template template);
        void DelSkuListByItemId(int id);
        void DeleteTemplateById(int id);
        void InsertPddUploadInfo(Pdd_uploadInfo uploadinfo);
        IList<Pdd_uploadInfo> GetUploadInfoList(int shopid, string sysID, string itemOnlineKey);
        void reflushCastTemplate(int shopId);
        Pdd_template GetTemplateByTemplateId(string templateId);
        void DeleteCommitItem();
        IList<Sp_pddItem> GetUploadedItemList(DateTime endUploadedTime);
        Sp_Props InsertOrUpdateSpSpec(Sp_Props spec);
        IList<Sp_Props> getSpecByItemId(int itemId);
    }
}
