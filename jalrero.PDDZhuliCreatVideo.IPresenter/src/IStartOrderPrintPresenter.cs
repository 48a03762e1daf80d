namespace jalrero.PDDZhuliCreatVideo.IPresenter
{
    public interface IStartOrderPrintPresenter
    {
        void Start();
    }
}
