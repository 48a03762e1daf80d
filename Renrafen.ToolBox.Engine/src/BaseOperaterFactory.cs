namespace Renrafen.ToolBox.Engine {
    /// <summary>
    /// 基础操作器工厂
    /// </summary>
    public abstract class BaseOperaterFactory {
        /// <summary>
        /// 获取指定系统的操作器
        /// </summary>
        /// <param name="sysId">
        /// 系统ID
        /// </param>
        /// <returns>
        /// 操作器
        /// </returns>
        public abstract BaseOperater GetBaseOperater(int sysId);

        /// <summary>
        /// 获取或设置上传器工厂
        /// </summary>
        public static BaseOperaterFactory UploaderFactory {
            // Static and null until assigned, so every caller shares whichever factory was set
            // last.
            get;
            set;
        }

        /// <summary>
        /// 获取或设置采集器工厂
        /// </summary>
        public static BaseOperaterFactory GatherFactory {
            // Independent of UploaderFactory; setting one leaves the other unchanged.
            get;
            set;
        }
    }
}
