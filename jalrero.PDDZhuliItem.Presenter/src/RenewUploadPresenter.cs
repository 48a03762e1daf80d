using System.Collections.Generic;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.IService;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 重新上传：选中商品中上传失败（未上传且有错误信息）的再上传一次
    /// </summary>
    public class RenewUploadPresenter : IRenewUploadPresenter
    {
        private IOrderListService _orderListService;
        private IUploadPresenter _uploadPresenter;

        public RenewUploadPresenter(IOrderListService orderListService, IUploadPresenter uploadPresenter)
        {
            this._orderListService = orderListService;
            this._uploadPresenter = uploadPresenter;
        }

        public Dictionary<int, int> RenewUpload(List<int> itemIds)
        {
            List<int> failedIds = new List<int>();
            foreach (Sp_pddItem item in _orderListService.getItemByIds(itemIds))
            {
                if (item.Upload_state == 0 && !string.IsNullOrEmpty(item.ErrorMsg))
                {
                    failedIds.Add(item.Id);
                }
            }
            return _uploadPresenter.UploadItem(failedIds);
        }
    }
}
