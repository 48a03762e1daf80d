namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveKLPresenter
    {
    }
}
