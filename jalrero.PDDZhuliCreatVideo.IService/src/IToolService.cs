namespace jalrero.PDDZhuliCreatVideo.IService
{
    public interface IToolService
    {
        void StartUpdateBaseData();
        void AddvideoStatus();
    }
}
