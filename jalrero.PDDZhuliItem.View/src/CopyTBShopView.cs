using Renrafen.ToolBox.Common;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.View
{
    /// <summary>
    /// 复制淘宝店铺：店铺在售的商品
    /// </summary>
    public class CopyTBShopView : CopyShopItemsView
    {
        public CopyTBShopView()
            : base("复制淘宝店铺", new int[] { 1, 11 }, shopId => ObjectGetter.GetPresenter<ICopyTBShopPresenter>().GetShopItems(shopId))
        {
        }
    }
}
