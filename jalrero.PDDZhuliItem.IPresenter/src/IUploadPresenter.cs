namespace jalrero.PDDZhuliItem.IPresenter
{
    public interface IUploadPresenter
    {
    }
}
