using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取考拉商品
    /// </summary>
    public class SaveKLPresenter : ISaveKLPresenter
    {
        private ISaveEntityPresenter _saveEntityPresenter;

        public SaveKLPresenter(ISaveEntityPresenter saveEntityPresenter)
        {
            this._saveEntityPresenter = saveEntityPresenter;
        }

        public bool SaveItem(string url, PDDCommonProperty common)
        {
            CatchEntity entity = new CatchKL().GetKLEntity(url);
            if (entity == null || string.IsNullOrEmpty(entity.goodsName))
            {
                return false;
            }
            _saveEntityPresenter.SaveEntity(entity, url, common);
            return true;
        }
    }
}
