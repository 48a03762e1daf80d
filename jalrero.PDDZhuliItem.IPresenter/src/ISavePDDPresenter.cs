namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISavePDDPresenter
    {
    }
}
