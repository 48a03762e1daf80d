using System.Collections.Generic;

namespace jalrero.PDDZhuliCreatVideo.IPresenter
{
    public interface IUploadPresenter
    {
        void UploadItem(List<string> ItemIdList);
    }
}
