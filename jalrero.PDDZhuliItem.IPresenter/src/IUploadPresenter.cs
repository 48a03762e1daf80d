using System.Collections.Generic;
using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 上传商品到拼多多
    /// </summary>
    public interface IUploadPresenter
    {
        Dictionary<int, int> UploadItem(List<int> itemIds);
        Dictionary<int, int> CommitItem(List<int> itemIds);
        Sp_pddItem AddEmptyItem(int shopId);
    }
}
