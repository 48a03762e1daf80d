namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface IPDDItemPresenter
    {
    }
}
