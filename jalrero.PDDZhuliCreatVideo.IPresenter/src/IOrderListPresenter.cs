using System.Collections.Generic;
using jalrero.PDDZhuliCreatVideo.DbEntity;

namespace jalrero.PDDZhuliCreatVideo.IPresenter
{
    public interface IOrderListPresenter
    {
        void Start();
        void Stop();
        Sp_pddItem GetItemById(string goodid);
        Sp_pddItem UpdateItem(Sp_pddItem item);
        IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, string videoStatus);
        object ReflushItemsByShopId(params object[] parms);
        object CatchVideo(params object[] parms);
        object CreateVideo(params object[] parms);
        object UploadVideo(params object[] parms);
        object UpdateItem(params object[] parms);
        object FlushItemVideoStatus(params object[] parms);
        object OnSale(params object[] parms);
        object OffSale(params object[] parms);
        object OffSale(IList<Sp_pddItem> selectGoodList);
        object DelGoods(IList<Sp_pddItem> selectGoodList, string mall_id, string creator, string creator_id);
        object SetMallCpsUnit(int shopId, long rate);
        object SetGoodsCpsUnit(IList<Sp_pddItem> selectGoodList, long itemRate);
        decimal GetPrice(string url, out decimal minPrice, out decimal postPrice);
        void UploadItem(List<string> ItemIdList);
    }
}
