namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveEntityPresenter
    {
    }
}
