using System.Collections.Generic;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using jalrero.PDDZhuliCreatVideo.IDao;
using jalrero.PDDZhuliCreatVideo.IService;
using Renrafen.ToolBox.Common;

namespace jalrero.PDDZhuliCreatVideo.Service
{
    public class OrderListService : IOrderListService, IServiceBase
    {
        private IOrderListDao _dao;
        public OrderListService(IOrderListDao dao) { _dao = dao; }

        public void DeleteItem()
        {
            _dao.DeleteItem();
        }

        public void SaveItem(IList<Sp_pddItem> pddItemList, int shopId)
        {
            _dao.SaveItem(pddItemList, shopId);
        }

        public IList<Sp_pddItem> GetItemsByShopId(int shopid)
        {
            return _dao.GetItemsByShopId(shopid);
        }

        public Sp_pddItem UpdateItem(Sp_pddItem item)
        {
            return _dao.UpdateItem(item);
        }

        public IList<Sp_pddItem> GetItemsByInfo(int shopid, int status, string goodsName, string videoStatus)
        {
            return _dao.GetItemsByInfo(shopid, status, goodsName, videoStatus);
        }

        public Sp_pddItem GetItemById(string goodid)
        {
            return _dao.GetItemById(goodid);
        }

        public IList<Sp_pddItem> GetItemsByGoodsName(string goodsName)
        {
            return _dao.GetItemsByGoodsName(goodsName);
        }
    }
}
