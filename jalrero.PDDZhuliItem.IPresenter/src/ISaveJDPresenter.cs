namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveJDPresenter
    {
    }
}
