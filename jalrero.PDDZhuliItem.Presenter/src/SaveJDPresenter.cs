using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取京东商品
    /// </summary>
    public class SaveJDPresenter : SaveCatchPresenter, ISaveJDPresenter
    {
        public SaveJDPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            return new Common.CatchJD().GetJDEntity(url);
        }
    }
}
