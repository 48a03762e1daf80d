using System.Collections.Generic;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.Common;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 复制微店店铺：店铺的商品，选中的商品逐个抓取
    /// </summary>
    public interface ICopyVDianShopPresenter
    {
        IList<Bean> GetShopItems(int shopId);
        int CopyVDianShop(Dictionary<string, PDDCommonProperty> dicItemKeyAndCommon);
    }
}
