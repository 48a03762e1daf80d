namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ISaveTaobaoPresenter
    {
    }
}
