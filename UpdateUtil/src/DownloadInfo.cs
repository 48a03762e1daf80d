using System.IO;

using Renrafen.CommonUtil;

namespace UpdateUtil
{
    #region DownloadInfo

    /// <summary>
    /// 下载信息类
    /// </summary>
    public class DownloadInfo
    {
        #region 属性

        private static int proMaxValue = 100;

        /// <summary>
        /// 进度条的最大值
        /// </summary>
        public static int ProMaxValue
        {
            get { return proMaxValue; }
            set { proMaxValue = value; }
        }

        private static int proMinValue = 0;

        /// <summary>
        /// 进度条的最小值
        /// </summary>
        public static int ProMinValue
        {
            get { return proMinValue; }
            set { proMinValue = value; }
        }

        private static int proCurValue = 0;

        /// <summary>
        /// 进度条当前值
        /// </summary>
        public static int ProCurValue
        {
            get { return proCurValue; }
            set { proCurValue = value; }
        }

        /// <summary>
        /// 当前操作文字信息
        /// </summary>
        protected static string curOperate = null;
        /// <summary>
        /// 当前操作文字信息
        /// </summary>
        public static string CurOperate
        {
            get { return curOperate; }
            set { curOperate = value; }
        }

        /// <summary>
        /// 当前已经下载的数据的大小(包括所有下载的文件)
        /// 单位：字节
        /// </summary>
        protected static long curSize = 0;

        /// <summary>
        /// 所有下载文件的总大小。
        /// 单位：字节
        /// </summary>
        protected static long totalSize = 0;

        #endregion

        protected static void SetProValue()
        {
            int proCur = (int)(curSize / (totalSize * 1.0) * (proMaxValue - proMinValue) + proMinValue);
            if (proCur > proMaxValue)
            {
                proCurValue = proMaxValue;
            }
            else
            {
                proCurValue = proCur;
            }
        }

        /// <summary>
        /// 获取下载数据临时存储文件的全路径
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        protected static string GetStoredFileFullName(string fileName)
        {
            //临时文件存储目录
            string dir = UpdateConfig.StartPath + "temp";
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            string storedFile = dir + "\\" + fileName;

            if (System.IO.File.Exists(storedFile)) {
                System.IO.File.Delete(storedFile);
            }

            System.IO.FileStream fs = System.IO.File.Create(storedFile);
            fs.Close();

            return storedFile;
        }


        protected static void Initial()
        {
            proMaxValue = 100;
            proMinValue = 0;
            proCurValue = 0;
            curOperate = null;
            curSize = 0;
            totalSize = 0;
        }

    }

    #endregion
}
