namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveAliPresenter
    {
    }
}
