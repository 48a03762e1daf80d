namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface ICopyVDianShopPresenter
    {
    }
}
