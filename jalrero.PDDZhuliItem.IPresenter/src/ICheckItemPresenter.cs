using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 上传前检查商品
    /// </summary>
    public interface ICheckItemPresenter
    {
        string CheckItem(Sp_pddItem item);
    }
}
