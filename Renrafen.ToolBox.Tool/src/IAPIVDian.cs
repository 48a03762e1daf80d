using Renrafen.ToolBox.Tool.SysAPI;

namespace Renrafen.ToolBox.Tool
{
    /// <summary>
    /// 外部Api接口调用底层辅助类
    /// </summary>
    public interface IAPIVDian
    {
        /// <summary>
        /// Read-write, so an implementation must accept a replacement Order after construction.
        /// </summary>
        IAPIVDianOrder Order
        {
            get;
            set;
        }
    }
}
