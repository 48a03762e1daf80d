using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取17网商品
    /// </summary>
    public class Save17ZWDPresenter : SaveCatchPresenter, ISave17ZWDPresenter
    {
        public Save17ZWDPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            return new Common.Catch17ZWD().Get17ZWDEntity(url);
        }
    }
}
