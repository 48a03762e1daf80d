using System;
using System.IO;

namespace UpdateUtil
{
    #region 工具类

    public class Util
    {
        #region 获取文件大小

        /// <summary>
        /// 获取文件大小
        /// </summary>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public static string GetFileSize(int fileSize)
        {
            // Zero or negative sizes return "0" with no unit.
            string szFile = "0";

            if (fileSize > 0) {

                if (fileSize > 0 && fileSize < 1024) {

                    szFile = fileSize.ToString() + " B";

                } else if (fileSize >= 1024 && fileSize < 1048576) {

                    float f = fileSize / 1024.0f;
                    // For example, 1536 gives "1.50 K". The "n" format follows the current
                    // culture, with two decimals and group separators.
                    szFile = f.ToString("n") + " K";

                } else if (fileSize >= 1048576) {

                    float f = fileSize / 1048576.0f;
                    szFile = f.ToString("n") + " M";
                }
            }

            return szFile;
        }

        #endregion

        #region 设置文件属性

        /// <summary>
        /// 设置文件属性
        /// </summary>
        /// <param name="fullFileName"></param>
        public static void SetFileAttribute(string fullFileName)
        {
            // A missing file is ignored silently.
            if (System.IO.File.Exists(fullFileName))
            {
                System.IO.FileInfo info = new System.IO.FileInfo(fullFileName);

                // Attributes is a flag set, so a text search finds ReadOnly even when it is
                // combined with other flags.
                if (info.Attributes.ToString().IndexOf("ReadOnly") > -1)
                {
                    // Normal clears every other attribute as well, such as Hidden.
                    info.Attributes = System.IO.FileAttributes.Normal;
                }
            }
        }

        #endregion

    }

    #endregion
}
