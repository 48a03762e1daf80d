using System;
using System.Text;

using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business
{
    internal class WatermarkImage
    {
        /// <summary>
        /// 给图片加文字水印
        /// </summary>
        public static bool WriteTextWatermark(string _srcPath, string _text, bool _isBold, bool _isItalic, bool _isUnderline, bool _isStrikeout, float _transparency, string _fontName, float _fontSize, Color _color, float _x, float _y, double _angle, string _savePath, bool _reserved, out string _msg)
        {
            Image srcImg = null;
            Graphics g = null;
            try
            {
                using (FileStream fs = new FileStream(_srcPath, FileMode.Open))
                {
                    srcImg = Image.FromStream(fs);
                    int width = srcImg.Width;
                    int height = srcImg.Height;
                    Bitmap bmp = new Bitmap(width, height);
                    g = Graphics.FromImage(bmp);
                    g.DrawImage(srcImg, 0, 0, width, height);

                    FontStyle style = FontStyle.Regular;
                    if (_isBold) { style |= FontStyle.Bold; }
                    if (_isItalic) { style |= FontStyle.Italic; }
                    if (_isUnderline) { style |= FontStyle.Underline; }

                    int alpha = Convert.ToInt32(255f * (100f - _transparency) / 100f);
                    Font font = new Font(_fontName, _fontSize, style, GraphicsUnit.Pixel);
                    Brush brush = new SolidBrush(Color.FromArgb(alpha, _color));
                    SizeF textSize = g.MeasureString(_text, font);
                    if (textSize.Width + width * _x > srcImg.Width) { _x = (srcImg.Width - textSize.Width) / width; }
                    if (textSize.Height + height * _y > srcImg.Height) { _y = (srcImg.Height - textSize.Height) / height; }
                    PointF point = new PointF(width * _x, height * _y);

                    double radian = _angle / 180d * Math.PI;
                    g.TranslateTransform(
                        (textSize.Width + (float)(textSize.Height * Math.Sin(radian)) - (float)(textSize.Width * Math.Cos(radian))) / 2f,
                        (textSize.Height - (float)(textSize.Height * Math.Cos(radian)) - (float)(textSize.Width * Math.Sin(radian))) / 2f);
                    g.RotateTransform((float)_angle);
                    g.DrawString(_text, font, brush, point);
                    g.ResetTransform();
                    g.Dispose();
                    fs.Close();

                    EncoderParameters encoderParams = new EncoderParameters();
                    EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 89L);
                    encoderParams.Param[0] = qualityParam;

                    _savePath = _savePath.Replace(StringResources.StringTable.GetString(19810), StringResources.StringTable.GetString(5124))
                        .Replace(StringResources.StringTable.GetString(19818), StringResources.StringTable.GetString(5168));
                    if (File.Exists(_savePath))
                    {
                        string backupDir = Path.GetDirectoryName(_savePath) + StringResources.StringTable.GetString(19826);
                        string fileName = Path.GetFileName(_savePath);
                        if (!Directory.Exists(backupDir)) { Directory.CreateDirectory(backupDir); }
                        if (!File.Exists(backupDir + fileName)) { File.Move(_savePath, backupDir + fileName); }
                    }
                    srcImg.Dispose();
                    bmp.Save(_savePath, GetEncoderInfo(StringResources.StringTable.GetString(19840)), encoderParams);
                    bmp.Dispose();
                    _msg = "";
                    return true;
                }
            }
            catch (Exception err)
            {
                Log.WriteLog(err + StringResources.StringTable.GetString(19864) + _savePath);
                _msg = err.ToString();
                return false;
            }
            finally
            {
                if (srcImg != null) { srcImg.Dispose(); }
                if (g != null) { g.Dispose(); }
            }
        }

        private static ImageCodecInfo GetEncoderInfo(string _mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo encoder in encoders)
            {
                if (encoder.MimeType == _mimeType) { return encoder; }
            }
            return null;
        }
    }
}
