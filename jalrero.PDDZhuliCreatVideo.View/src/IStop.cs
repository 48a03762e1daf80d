namespace jalrero.PDDZhuliCreatVideo.IView
{
    /// <summary>
    /// 关闭工具时停止当前视图的工作
    /// </summary>
    public interface IStop
    {
        void Stop();
    }
}
