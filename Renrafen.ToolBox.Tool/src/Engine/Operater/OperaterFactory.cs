using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Tool.Engine.Operater
{
    /// <summary>
    /// 上传器工厂
    /// </summary>
    public class UploaderFactory : BaseOperaterFactory
    {
        public override BaseOperater GetBaseOperater(int sysId)
        {
            return new BaseUploader(sysId);
        }
    }

    /// <summary>
    /// 采集器工厂
    /// </summary>
    public class GatherFactory : BaseOperaterFactory
    {
        public override BaseOperater GetBaseOperater(int sysId)
        {
            return new BaseGather(sysId);
        }
    }
}
