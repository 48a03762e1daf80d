using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取搜款网（VVIC）商品
    /// </summary>
    public class SaveVVICPresenter : ISaveVVICPresenter
    {
        private ISaveEntityPresenter _saveEntityPresenter;

        public SaveVVICPresenter(ISaveEntityPresenter saveEntityPresenter)
        {
            this._saveEntityPresenter = saveEntityPresenter;
        }

        public bool SaveItem(string url, PDDCommonProperty common)
        {
            CatchEntity entity = new jalrero.PDDZhuliCreatVideo.Common.CatchVVIC().GetVVICEntity(url);
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                return false;
            }
            _saveEntityPresenter.SaveEntity(entity, url, common);
            return true;
        }
    }
}
