using System.Collections.Generic;
using System.Windows.Forms;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.DbEntity.ViewEntity;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 商品列表（采集的商品）
    /// </summary>
    public interface IOrderListPresenter
    {
        void Start();
        Sp_pddItem GetSpItem(int itemId);
        IList<Sp_sku> getSkuByItemId(int itemId);
        void Search(int shopId, int state, string key);
        DialogResult OnStartPageSizeView();
        void DeleteCommitItem();
        void delItemListByIds(IList<int> itemIdList);

        void BatchEditShopAndCat(List<int> itemIds);
        void BatchEditTemplate(List<int> itemIds);
        void BatchEditDesc(List<int> itemIds);
        void BatchEditFabric(List<int> itemIds);
        void BatchEditFoodInfo(List<int> itemIds);
        void BatchEditPreSaleInfo(List<int> itemIds);
        void BatchEditGoodsType(List<int> itemIds);
        void BatchEditSkuNums(List<int> itemIds);
        void BatchSetProperty(List<int> itemIds);
        void BatchEditIsFolt(List<int> itemIds, bool isFolt);
        void BatchEditIsRefundable(List<int> itemIds, bool isRefundable);
        void BatchEditPriceBySku(List<int> itemIds, bool high);
        void BatchEditIsQuanguolianbao(List<int> itemIds, bool isQuanguolianbao);
        void BatchEditSendTime(List<int> itemIds, string seconds);
        void BatchEditProperty(Dictionary<int, BatchEditPropertyEntity> dicBatchEditPropertyEntity);

        int CatchPDDShopCopy(string fromShopId, PDDCommonProperty common);
        int CatchJDUrls(string catchUrls, PDDCommonProperty common);
        int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon);
        int CopyVDianShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon);
    }
}
