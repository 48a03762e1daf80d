using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace CreateVideoUtil
{
    /// <summary>
    /// 主图视频：取淘宝/天猫商品页的视频，或把主图做成带背景音乐的视频。编码交给ffmpeg（Debian的ffmpeg包）；外站地址经UrlUtil.SiteUrl
    /// </summary>
    public static class CreateVideoUtil
    {
        /// <summary>
        /// 每张主图显示的秒数
        /// </summary>
        private const int SecondsPerPicture = 2;

        /// <summary>
        /// 把商品页上的视频保存到文件
        /// </summary>
        public static void GetTBVideo(string url, string file)
        {
            try
            {
                string html = Encoding.UTF8.GetString(Download(url));
                Match match = Regex.Match(html.Replace("\\/", "/"), @"(https?:)?//[^""'\s<>]+?\.mp4[^""'\s<>]*");
                if (!match.Success)
                {
                    return;
                }
                string videoUrl = match.Value.StartsWith("//") ? "https:" + match.Value : match.Value;
                File.WriteAllBytes(file, Download(videoUrl));
            }
            catch (Exception ex)
            {
                //取不到视频时没有文件，由调用者提示
                Log.WriteLog("获取商品视频失败：" + url, ex);
            }
        }

        /// <summary>
        /// 下载主图，生成size×size的视频（每张主图SecondsPerPicture秒，配背景音乐）
        /// </summary>
        public static void CreathVideo(CreateVideoEntity entity)
        {
            Directory.CreateDirectory(entity.newPicPath);
            int count = 0;
            foreach (string url in entity.imagePahtList)
            {
                count++;
                File.WriteAllBytes(Path.Combine(entity.newPicPath, "pic" + count), Download(url.StartsWith("//") ? "https:" + url : url));
            }
            if (count == 0)
            {
                return;
            }
            //图片按内容识别格式（文件名不带扩展名）
            string scale = string.Format("scale={0}:{0}:force_original_aspect_ratio=decrease,pad={0}:{0}:(ow-iw)/2:(oh-ih)/2,fps=25,format=yuv420p", entity.size);
            string args = "-y -loglevel error -f image2 -framerate 1/" + SecondsPerPicture + " -i \"" + Path.Combine(entity.newPicPath, "pic%d") + "\"";
            if (!string.IsNullOrEmpty(entity.bgm) && File.Exists(entity.bgm))
            {
                args += " -stream_loop -1 -i \"" + entity.bgm + "\" -c:a aac";
            }
            args += " -t " + count * SecondsPerPicture + " -vf \"" + scale + "\" -c:v libx264 \"" + entity.videoPath + "\"";
            Ffmpeg(args);
        }

        private static void Ffmpeg(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("ffmpeg", args);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.CreateNoWindow = true;
            using (Process process = Process.Start(info))
            {
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Exception("ffmpeg: " + error);
                }
            }
        }

        private static byte[] Download(string url)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadData(UrlUtil.SiteUrl(url));
            }
        }
    }
}
