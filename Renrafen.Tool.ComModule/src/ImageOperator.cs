using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;

namespace Renrafen.Tool.ComModule.Commom
{
    /// <summary>
    /// 图片操作：生成缩略图、下载网络图片
    /// </summary>
    public class ImageOperator
    {
        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="srcPath">原图</param>
        /// <param name="destPath">缩略图</param>
        /// <param name="width">宽</param>
        /// <param name="height">高</param>
        /// <param name="maxLength">文件最大字节数，超过时降低jpg质量</param>
        /// <param name="mode">HW:指定宽高（可能变形）；W:指定宽，高按比例；H:指定高，宽按比例</param>
        public void MakeThumbnail(string srcPath, string destPath, int width, int height, long maxLength, string mode)
        {
            using (Image src = Image.FromFile(srcPath))
            {
                int w = width;
                int h = height;
                if (mode == "W")
                {
                    h = src.Height * width / src.Width;
                }
                else if (mode == "H")
                {
                    w = src.Width * height / src.Height;
                }
                using (Bitmap dest = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(dest))
                    {
                        g.Clear(Color.White);
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.DrawImage(src, 0, 0, w, h);
                    }
                    ImageCodecInfo jpg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    for (long quality = 90; ; quality -= 10)
                    {
                        EncoderParameters parms = new EncoderParameters(1);
                        parms.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                        dest.Save(destPath, jpg, parms);
                        if (maxLength <= 0 || new FileInfo(destPath).Length <= maxLength || quality <= 10)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 下载网络图片到本地
        /// </summary>
        /// <param name="url">图片地址</param>
        /// <param name="path">保存路径</param>
        /// <param name="timeout">连接超时（毫秒）</param>
        /// <param name="readWriteTimeout">读取超时（毫秒）</param>
        public bool DownLoadPicture(string url, string path, int timeout, int readWriteTimeout)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeout;
                request.ReadWriteTimeout = readWriteTimeout;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                    using (FileStream file = File.Create(path))
                    {
                        stream.CopyTo(file);
                    }
                }
                return true;
            }
            catch (WebException)
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return false;
            }
        }
    }
}
