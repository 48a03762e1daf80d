using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取考拉商品
    /// </summary>
    public class SaveKLPresenter : SaveCatchPresenter, ISaveKLPresenter
    {
        public SaveKLPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            return new Common.CatchKL().GetKLEntity(url);
        }
    }
}
