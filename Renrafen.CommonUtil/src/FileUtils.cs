using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Xml;
using Microsoft.Win32;

namespace Renrafen.CommonUtil
{
    public static class FileUtil
    {
        /// <summary>
        /// 读出文件的内容，文件不存在时返回 null
        /// </summary>
        public static byte[] GetFileToByteArray(string fileName)
        {
            return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
        }
    }

    public static class HttpFileDownloader
    {
        public static void DownloadFile(string url, string fileName)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, fileName);
            }
        }
    }

    public static class ImageUtil
    {
        public static Image ConvertBytesToImg(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }
            return Image.FromStream(new MemoryStream(bytes));
        }

        public static byte[] ConvertImgToBytes(Image img)
        {
            if (img == null)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }

    public static class HtmlUtil
    {
        /// <summary>
        /// 本机 IE 的主版本号，未安装时为 0
        /// </summary>
        public static int GetIEVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
            {
                if (key == null)
                {
                    return 0;
                }
                string version = DataConvert.ToString(key.GetValue("svcVersion") ?? key.GetValue("Version"));
                return DataConvert.ToInt(version.Split('.')[0]);
            }
        }
    }

    /// <summary>
    /// 按路径（'.'分割）取 xml 文档中的节点
    /// </summary>
    public class XmlGetter
    {
        private readonly XmlDocument doc;

        public XmlGetter(XmlDocument doc)
        {
            this.doc = doc;
        }

        public XmlNode GetSelectedNode(string name)
        {
            return doc.SelectSingleNode("//" + name.Replace('.', '/'));
        }

        public XmlNode[] GetSelectedNodeChildren(string name)
        {
            XmlNode node = GetSelectedNode(name);
            if (node == null)
            {
                return null;
            }
            List<XmlNode> nodes = new List<XmlNode>();
            foreach (XmlNode child in node.ChildNodes)
            {
                nodes.Add(child);
            }
            return nodes.ToArray();
        }
    }

    /// <summary>
    /// 用户配置中记录当前店铺的配置节
    /// </summary>
    public static class UserCfg
    {
        public const string CacheFileName = "UserCache";
        public const string ShopCurrentIdCfg = "ShopCurrentId";
    }

    /// <summary>
    /// 用过的浏览器控件不马上销毁，由定时器在界面线程上统一销毁
    /// </summary>
    public static class WebBrowserDisposer
    {
        private static readonly Queue<IDisposable> browsers = new Queue<IDisposable>();
        private static System.Windows.Forms.Timer timer;

        public static void StartWebBrowserDisposer()
        {
            if (timer != null)
            {
                return;
            }
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 10000;
            timer.Tick += delegate
            {
                lock (browsers)
                {
                    while (browsers.Count > 0)
                    {
                        browsers.Dequeue().Dispose();
                    }
                }
            };
            timer.Start();
        }

        public static void AddWebBrowserNeedDispose(IDisposable browser)
        {
            lock (browsers)
            {
                browsers.Enqueue(browser);
            }
        }
    }

    public static class StringSimilar
    {
        /// <summary>
        /// 按 Damerau-Levenshtein 编辑距离计算两个字符串的相似度（0～1）
        /// </summary>
        public static int DamerauLevenshteinDistance(string first, string second, out double similar, bool caseSensitive)
        {
            first = first ?? "";
            second = second ?? "";
            if (!caseSensitive)
            {
                first = first.ToLower();
                second = second.ToLower();
            }
            int[,] d = new int[first.Length + 1, second.Length + 1];
            for (int i = 0; i <= first.Length; i++) d[i, 0] = i;
            for (int j = 0; j <= second.Length; j++) d[0, j] = j;
            for (int i = 1; i <= first.Length; i++)
            {
                for (int j = 1; j <= second.Length; j++)
                {
                    int cost = first[i - 1] == second[j - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                    if (i > 1 && j > 1 && first[i - 1] == second[j - 2] && first[i - 2] == second[j - 1])
                    {
                        d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + cost);
                    }
                }
            }
            int maxLen = Math.Max(first.Length, second.Length);
            similar = maxLen == 0 ? 1 : 1 - (double)d[first.Length, second.Length] / maxLen;
            return d[first.Length, second.Length];
        }
    }
}
