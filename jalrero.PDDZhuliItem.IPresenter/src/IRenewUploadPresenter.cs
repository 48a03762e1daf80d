using System.Collections.Generic;

namespace jalrero.PDDZhuliItem.IPresenter
{
    /// <summary>
    /// 重新上传上传失败的商品
    /// </summary>
    public interface IRenewUploadPresenter
    {
        Dictionary<int, int> RenewUpload(List<int> itemIds);
    }
}
