namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface IGetItemUrlPresenter
    {
    }
}
