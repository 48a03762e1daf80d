using System.Collections.Generic;
using jalrero.PDDZhuliItem.IDao;
using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItem.IService;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.Service
{
    /// <summary>
    /// Forwards each call to IPDDItemDao.
    /// </summary>
    public class PDDItemService : IPDDItemService, IServiceBase
    {
        private IPDDItemDao _dao;

        public PDDItemService(IPDDItemDao dao) { _dao = dao; }

        #region IPDDItemService 成员

        public Sp_pddItem GetSpItem(int id)
        {
            return _dao.GetSpItem(id);
        }

        #endregion
        #region IPDDItemService Member


        public IList<Sp_img> getImgByItemId(int itemId)
        {
            return _dao.getImgByItemId(itemId);
        }

        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return _dao.getSkuByItemId(itemId);
        }

        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return _dao.getPropertyByItemId(itemId);
        }

        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList)
        {
            _dao.Save(item, imgList, skuList, propertyList);
        }

        /// <summary>
        /// Like Save, but also hands the Sp_Props list to the DAO in the same call.
        /// </summary>
        public void SaveNew(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList, IList<Sp_Props> props)
        {
            _dao.SaveNew(item, imgList, skuList, propertyList, props);
        }

        /// <summary>
        /// Passes null for the property list. How a null list is treated depends on
        /// IPDDItemDao.Save.
        /// </summary>
        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList)
        {
            Save(item,imgList,skuList,null);
        }

        #endregion

        #region IPDDItemService Member


        public IList<Sp_Props> getSpecByItemId(int itemId)
        {
            return _dao.getSpecByItemId(itemId);
        }

        #endregion
    }
}
