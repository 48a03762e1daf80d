using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取网商园商品
    /// </summary>
    public class SaveWSYPresenter : ISaveWSYPresenter
    {
        private ISaveEntityPresenter _saveEntityPresenter;

        public SaveWSYPresenter(ISaveEntityPresenter saveEntityPresenter)
        {
            this._saveEntityPresenter = saveEntityPresenter;
        }

        public bool SaveItem(string url, PDDCommonProperty common)
        {
            CatchEntity entity = new CatchWSY().GetWSYEntity(url);
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                return false;
            }
            _saveEntityPresenter.SaveEntity(entity, url, common);
            return true;
        }
    }
}
