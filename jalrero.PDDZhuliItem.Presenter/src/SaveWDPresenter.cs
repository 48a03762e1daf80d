using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取微店商品
    /// </summary>
    public class SaveWDPresenter : SaveCatchPresenter, ISaveWDPresenter
    {
        public SaveWDPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            return new Common.CatchWD().GetWDEntity(url);
        }
    }
}
