namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveWSYPresenter
    {
    }
}
