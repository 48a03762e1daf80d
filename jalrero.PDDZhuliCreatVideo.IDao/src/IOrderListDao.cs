using System.Collections.Generic;
using jalrero.PDDZhuliCreatVideo.DbEntity;

namespace jalrero.PDDZhuliCreatVideo.IDao
{
    public interface IOrderListDao
    {
        void SaveItem(IList<Sp_pddItem> pddItemList, int shopId);
        IList<Sp_pddItem> GetItemsByShopId(int shopid);
        IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, string videoStatus);
        IList<Sp_pddItem> GetItemsByGoodsName(string goodsName);
        Sp_pddItem UpdateItem(Sp_pddItem item);
        Sp_pddItem GetItemById(string goodid);
        void DeleteItem();
    }
}
