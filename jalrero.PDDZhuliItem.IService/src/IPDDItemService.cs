using System.Collections.Generic;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.IService
{
    public interface IPDDItemService
    {
        Sp_pddItem GetSpItem(int id);
        IList<Sp_img> getImgByItemId(int itemId);
        IList<Sp_sku> getSkuByItemId(int itemId);
        IList<Sp_property> getPropertyByItemId(int itemId);
        void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList);
        void SaveNew(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList, IList<Sp_Props> props);
        void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList);
        IList<Sp_Props> getSpecByItemId(int itemId);
    }
}
