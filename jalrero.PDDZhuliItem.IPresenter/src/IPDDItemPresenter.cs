using System.Collections.Generic;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 编辑一个采集的商品
    /// </summary>
    public interface IPDDItemPresenter
    {
        IList<Sp_img> getImgByItemId(int itemId);
        IList<Sp_property> getPropertyByItemId(int itemId);
        IList<Sp_Props> getSpecByItemId(int itemId);
        IList<Pdd_template> GetTemplateListByShopId(int shopId);
        void SaveNew(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList, IList<Sp_Props> props);
    }
}
