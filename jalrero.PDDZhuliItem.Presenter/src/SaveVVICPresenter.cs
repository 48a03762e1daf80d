using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取搜款网（VVIC）商品
    /// </summary>
    public class SaveVVICPresenter : SaveCatchPresenter, ISaveVVICPresenter
    {
        public SaveVVICPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            return new jalrero.PDDZhuliCreatVideo.Common.CatchVVIC().GetVVICEntity(url);
        }
    }
}
