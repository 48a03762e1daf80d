namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 数据操作工厂
    /// </summary>
    public abstract class BaseDataOperateFactory
    {
        /// <summary>
        /// 获取内容类型的数据操作
        /// </summary>
        public abstract BaseDataOperate GetBaseDataOperate(int contentType);

        /// <summary>
        /// 获取或设置数据操作工厂
        /// </summary>
        public static BaseDataOperateFactory DataOperateFactory
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 引擎入口
    /// </summary>
    public static class BaseEngine
    {
        /// <summary>
        /// 初始化引擎的工厂
        /// </summary>
        public static void Initial(BaseDataOperateFactory dataOperateFactory, BaseOperaterFactory uploaderFactory, BaseOperaterFactory gatherFactory)
        {
            BaseDataOperateFactory.DataOperateFactory = dataOperateFactory;
            BaseOperaterFactory.UploaderFactory = uploaderFactory;
            BaseOperaterFactory.GatherFactory = gatherFactory;
        }
    }
}
