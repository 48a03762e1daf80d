using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    public class CheckItemPresenter : ICheckItemPresenter
    {
    }
}
