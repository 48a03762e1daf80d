namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ICopyTBShopPresenter
    {
    }
}
