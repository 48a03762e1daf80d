namespace jalrero.PDDZhuliCreatVideo.IDao
{
    public interface IToolDao
    {
        void AddvideoStatus();
    }
}
