using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 复制微店店铺：店铺在售的商品
    /// </summary>
    public class CopyVDianShopView : CopyShopItemsView
    {
        public CopyVDianShopView()
            : base("复制微店店铺", new int[] { 18 }, shopId => ObjectGetter.GetPresenter<ICopyVDianShopPresenter>().GetShopItems(shopId))
        {
        }
    }
}
