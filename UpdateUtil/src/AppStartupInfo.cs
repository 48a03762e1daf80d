namespace UpdateUtil
{
    /// <summary>
    /// 引用程序启动相关设置信息
    /// </summary>
    public class AppStartupInfo
    {
        /// <summary>
        /// 更新完成后启动的EXE或类型文件的全路径
        /// </summary>
        private static string startupFile;

        /// <summary>
        /// Static, so one value is shared by the whole process. Nothing here synchronizes access.
        /// </summary>
        public static string StartupFile
        {
            get { return AppStartupInfo.startupFile; }
            set { AppStartupInfo.startupFile = value; }
        }

        /// <summary>
        /// 应用程序的根目录
        /// </summary>
        private static string appBasePath;

        public static string AppBasePath
        {
            get { return AppStartupInfo.appBasePath; }
            set { AppStartupInfo.appBasePath = value; }
        }

        /// <summary>
        /// 应用程序的标识
        /// </summary>
        private static string sequence = null;
        /// <summary>
        /// 应用程序的更新序号
        /// </summary>
        public static string Sequence
        {
            // Stays null until a caller assigns it.
            get { return sequence; }
            set { sequence = value; }
        }
    }
}
