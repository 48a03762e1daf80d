using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    public class Save17ZWDPresenter : ISave17ZWDPresenter
    {
    }
}
