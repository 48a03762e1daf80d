using System.Collections.Generic;
using jalrero.PDDZhuliCreatVideo.DbEntity;

namespace jalrero.PDDZhuliCreatVideo.IService
{
    public interface IOrderListService
    {
        void DeleteItem();
        void SaveItem(IList<Sp_pddItem> pddItemList, int shopId);
        IList<Sp_pddItem> GetItemsByShopId(int shopid);
        Sp_pddItem UpdateItem(Sp_pddItem item);
        IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, string videoStatus);
        Sp_pddItem GetItemById(string goodid);
        IList<Sp_pddItem> GetItemsByGoodsName(string goodsName);
    }
}
