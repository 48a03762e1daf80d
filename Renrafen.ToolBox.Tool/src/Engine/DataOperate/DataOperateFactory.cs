using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Tool.Engine.DataOperate
{
    /// <summary>
    /// 工具箱的数据操作工厂：网店数据经平台接口操作
    /// </summary>
    public class DataOperateFactory : BaseDataOperateFactory
    {
        public override BaseDataOperate GetBaseDataOperate(int contentType)
        {
            return new ApiOperate();
        }

        /// <summary>
        /// 获取内容类型的数据操作（引擎初始化时设置的工厂）
        /// </summary>
        public static BaseDataOperate GetDataOperate(int contentType)
        {
            return BaseDataOperateFactory.DataOperateFactory.GetBaseDataOperate(contentType);
        }
    }
}
