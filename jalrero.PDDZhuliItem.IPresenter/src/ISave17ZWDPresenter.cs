namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISave17ZWDPresenter
    {
    }
}
