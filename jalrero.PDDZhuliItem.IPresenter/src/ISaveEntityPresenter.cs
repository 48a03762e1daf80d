using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 抓取的商品（通用模型）存入商品表，图片下载到 downloadPic
    /// </summary>
    public interface ISaveEntityPresenter
    {
        Sp_pddItem SaveEntity(CatchEntity entity, string catchUrl, PDDCommonProperty common);
    }
}
