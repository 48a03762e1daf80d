using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取微店商品
    /// </summary>
    public class SaveWDPresenter : ISaveWDPresenter
    {
        private ISaveEntityPresenter _saveEntityPresenter;

        public SaveWDPresenter(ISaveEntityPresenter saveEntityPresenter)
        {
            this._saveEntityPresenter = saveEntityPresenter;
        }

        public bool SaveItem(string url, PDDCommonProperty common)
        {
            CatchEntity entity = new CatchWD().GetWDEntity(url);
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                return false;
            }
            _saveEntityPresenter.SaveEntity(entity, url, common);
            return true;
        }
    }
}
