using System.Collections.Generic;

namespace CreateVideoUtil
{
    /// <summary>
    /// 生成主图视频的参数
    /// </summary>
    public class CreateVideoEntity
    {
        /// <summary>
        /// 背景音乐文件，空则无声
        /// </summary>
        public string bgm;

        /// <summary>
        /// 视频的宽和高（像素）
        /// </summary>
        public int size;

        /// <summary>
        /// 下载主图的文件夹
        /// </summary>
        public string newPicPath;

        /// <summary>
        /// 主图地址
        /// </summary>
        public List<string> imagePahtList;

        /// <summary>
        /// 生成的视频文件
        /// </summary>
        public string videoPath;
    }
}
