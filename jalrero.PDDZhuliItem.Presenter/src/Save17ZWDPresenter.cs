using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取17网商品
    /// </summary>
    public class Save17ZWDPresenter : ISave17ZWDPresenter
    {
        private ISaveEntityPresenter _saveEntityPresenter;

        public Save17ZWDPresenter(ISaveEntityPresenter saveEntityPresenter)
        {
            this._saveEntityPresenter = saveEntityPresenter;
        }

        public bool SaveItem(string url, PDDCommonProperty common)
        {
            CatchEntity entity = new Catch17ZWD().Get17ZWDEntity(url);
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                return false;
            }
            _saveEntityPresenter.SaveEntity(entity, url, common);
            return true;
        }
    }
}
