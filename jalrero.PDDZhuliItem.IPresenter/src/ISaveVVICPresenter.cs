namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveVVICPresenter
    {
    }
}
