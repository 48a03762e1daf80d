using System.Collections.Generic;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.Common;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 复制淘宝店铺：店铺在售的商品，选中的商品逐个抓取
    /// </summary>
    public interface ICopyTBShopPresenter
    {
        IList<Bean> GetShopItems(int shopId);
        int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon);
    }
}
