using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Renrafen.Tool.ComModule.Commom
{
    /// <summary>
    /// 改变图片尺寸：原图按比例缩放后居中画在白底的新尺寸上，存为jpg
    /// </summary>
    public class ChangePicSize
    {
        /// <summary>
        /// 改为边长为size的正方形
        /// </summary>
        public void ChangePicSizeSquare(int size, string srcPath, string destPath)
        {
            ChangePicSizeRectangle(size, size, srcPath, destPath);
        }

        /// <summary>
        /// 改为width×height的矩形
        /// </summary>
        public void ChangePicSizeRectangle(int width, int height, string srcPath, string destPath)
        {
            using (Image src = Image.FromFile(srcPath))
            using (Bitmap dest = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(dest))
            {
                double scale = System.Math.Min((double)width / src.Width, (double)height / src.Height);
                int w = (int)(src.Width * scale);
                int h = (int)(src.Height * scale);
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(src, (width - w) / 2, (height - h) / 2, w, h);
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destPath)));
                dest.Save(destPath, ImageFormat.Jpeg);
            }
        }
    }
}
