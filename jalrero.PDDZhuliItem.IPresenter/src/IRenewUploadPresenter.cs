namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface IRenewUploadPresenter
    {
    }
}
