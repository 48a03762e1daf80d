namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ICheckItemPresenter
    {
    }
}
