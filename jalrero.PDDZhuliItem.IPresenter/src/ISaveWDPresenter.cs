namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveWDPresenter
    {
    }
}
