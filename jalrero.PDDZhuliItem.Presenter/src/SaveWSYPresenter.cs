using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取网商园商品
    /// </summary>
    public class SaveWSYPresenter : SaveCatchPresenter, ISaveWSYPresenter
    {
        public SaveWSYPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            return new Common.CatchWSY().GetWSYEntity(url);
        }
    }
}
