using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 流程中的一个步骤
    /// </summary>
    public class BaseStep
    {
        private EntityCustom tmpData = new EntityCustom();

        public int ID { get; set; }

        /// <summary>
        /// 上级步骤
        /// </summary>
        public BaseStep Parent { get; set; }

        /// <summary>
        /// 平台ID
        /// </summary>
        public int SysId { get; set; }

        /// <summary>
        /// 内容类型
        /// </summary>
        public int DataType { get; set; }

        public DataOpeType DataOpeType { get; set; }

        /// <summary>
        /// 步骤执行中得到的数据
        /// </summary>
        public EntityCustom TmpData
        {
            get { return tmpData; }
            set { tmpData = value; }
        }
    }

    /// <summary>
    /// 采集步骤
    /// </summary>
    public class GatherStep : BaseStep
    {
    }

    /// <summary>
    /// 上传步骤
    /// </summary>
    public class UploadStep : BaseStep
    {
    }

    /// <summary>
    /// 步骤中的一个操作
    /// </summary>
    public class BaseOperate
    {
    }

    /// <summary>
    /// 采集操作
    /// </summary>
    public class GatherOperate : BaseOperate
    {
    }

    /// <summary>
    /// 上传操作
    /// </summary>
    public class UploadOperate : BaseOperate
    {
        /// <summary>
        /// 没有数据时上传的默认值
        /// </summary>
        public object DefaultValue { get; set; }
    }
}
