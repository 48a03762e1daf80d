using jalrero.PDDZhuliItem.Common;

namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveKLPresenter
    {
        /// <summary>
        /// 抓取地址的商品存入商品表，失败时返回 false
        /// </summary>
        bool SaveItem(string url, PDDCommonProperty common);
    }
}
