using Newtonsoft.Json;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.DbEntity;
using Renrafen.ToolBox.Tool;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace jalrero.PDDZhuliItem.Common
{
    public class CatchPDD
    {
        /// <summary>
        /// 根据拼多多goodid获取商品详情
        /// </summary>
        public GetPddItemFromUrlResponse GetPDDEntity(string goodid)
        {
            GetPddItemFromUrlResponse entity = new GetPddItemFromUrlResponse();
            string baseUrl = "http://mobile.yangkeduo.com/goods.html?goods_id=" + goodid;

            string localCookie = Path.Combine(AppConfig.CurrentDomainDirectory, "WKTOOLS", CommonData.ToolCode, "pddCookies.txt");
            bool isWin10 = DataConvert.ToBoolean(ToolServer.ConfigData.GetUserConfig("PDDZHULI", "PDDZHULIVerNum", "IsWin10", ""));
            string cookie = "";
            if (isWin10)
            {
                if (File.Exists(localCookie))
                {
                    StreamReader reader = new StreamReader(localCookie);
                    cookie = reader.ReadToEnd();
                    reader.Close();
                }
            }

            string result = doGet0(baseUrl, cookie);
            if (string.IsNullOrEmpty(result) || result.IndexOf("DOCTYPE") < 0)
            {
                result = doGet0(baseUrl, cookie);
            }
            if (result.IndexOf("window.rawData=") < 0)
            {
                result = doGet(baseUrl + ".html");
            }
            string json = "";
            if (!string.IsNullOrEmpty(result))
            {
                json = getJsonStr(result, "\"goods\":");
            }
            Log.WriteLog(result);
            if (entity != null)
            {
                try
                {
                    entity = JsonConvert.DeserializeObject<GetPddItemFromUrlResponse>("{result:" + json + "}");
                    entity.Body = json;
                }
                catch (Exception)
                {
                    if (isWin10)
                    {
                        try
                        {
                            cookie = getNewBuyerCookie();
                            result = doGet0(baseUrl, cookie);
                            if (!string.IsNullOrEmpty(result))
                            {
                                json = getJsonStr(result, "\"goods\":");
                                entity = JsonConvert.DeserializeObject<GetPddItemFromUrlResponse>("{result:" + json + "}");
                            }
                        }
                        catch
                        {
                            Log.WriteLog("result:" + result);
                            Log.WriteLog("json:" + json);
                            return null;
                        }
                    }
                    else
                    {
                        Log.WriteLog("result:" + result);
                        Log.WriteLog("json:" + json);
                        return null;
                    }
                }
            }
            if (entity != null && entity.goodInfo != null)
            {
                if (!string.IsNullOrEmpty(entity.goodInfo.hdThumbUrl) && entity.goodInfo.hdThumbUrl.StartsWith("//"))
                {
                    entity.goodInfo.hdThumbUrl = "http:" + entity.goodInfo.hdThumbUrl;
                }
                if (!string.IsNullOrEmpty(entity.goodInfo.thumb_url) && entity.goodInfo.thumb_url.StartsWith("//"))
                {
                    entity.goodInfo.thumb_url = "http:" + entity.goodInfo.thumb_url;
                }
                if (entity.goodInfo.topGallery != null)
                {
                    for (int i = 0; i < entity.goodInfo.topGallery.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(entity.goodInfo.topGallery[i]) && entity.goodInfo.topGallery[i].StartsWith("//"))
                        {
                            entity.goodInfo.topGallery[i] = "http:" + entity.goodInfo.topGallery[i];
                        }
                    }
                }
                if (entity.goodInfo.detailGallery != null)
                {
                    for (int i = 0; i < entity.goodInfo.detailGallery.Count; i++)
                    {
                        if (entity.goodInfo.detailGallery[i] != null && !string.IsNullOrEmpty(entity.goodInfo.detailGallery[i].url) && entity.goodInfo.detailGallery[i].url.StartsWith("//"))
                        {
                            entity.goodInfo.detailGallery[i].url = "http:" + entity.goodInfo.detailGallery[i].url;
                        }
                    }
                }
                if (entity.goodInfo.skus != null)
                {
                    for (int i = 0; i < entity.goodInfo.skus.Count; i++)
                    {
                        if (entity.goodInfo.skus[i].thumb_url != null && !string.IsNullOrEmpty(entity.goodInfo.skus[i].thumb_url) && entity.goodInfo.skus[i].thumb_url.StartsWith("//"))
                        {
                            entity.goodInfo.skus[i].thumb_url = "http:" + entity.goodInfo.skus[i].thumb_url;
                        }
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// 获取拼多多最新买家cookie
        /// </summary>
        private string getNewBuyerCookie()
        {
            string localCookie = Path.Combine(AppConfig.CurrentDomainDirectory, "WKTOOLS", CommonData.ToolCode, "pddCookies.txt");
            string token = "";
            string cookie = ToolServer.Pdd.Item.ShowBuyerLoginWebView(out token);
            ToolServer.ConfigData.SetUserConfig("PDDBuyerLogin", "PDDBuyerLoginTime", "PDDBuyerLoginTime", DateTime.Now.ToShortDateString());
            if (!File.Exists(localCookie))
            {
                FileStream fs = new FileStream(localCookie, FileMode.Create, FileAccess.Write);
                fs.Close();
            }
            if (File.Exists(localCookie))
            {
                StreamWriter sw = new StreamWriter(localCookie);
                sw.Write(cookie);
                sw.Close();
            }
            return cookie;
        }

        private string doGet(string url)
        {
            CommonApiClient client = new CommonApiClient();
            return client.Invoke(url, Encoding.GetEncoding("UTF-8"), "GET");
        }


        private string doGet0(string url,string cookie)
        {
            var req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.Timeout = 300000;
            req.Accept= "text/html,application/xhtml+xml,application/xml;q=0.9,image/webp,image/apng,*/*;q=0.8,application/signed-exchange;v=b3";
            req.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/70.0.3538.25 Safari/537.36 Core/1.70.3741.400 QQBrowser/10.5.3863.400";
            req.Headers.Add("Accept-Encoding","gzip, deflate");
            req.Headers.Add("Accept-Language", "zh-CN,zh;q=0.9");
            req.Headers.Add("Upgrade-Insecure-Requests","1");
            req.Headers.Add("Cache-Control", "no-cache");
            if (!string.IsNullOrEmpty(cookie))
            {
                req.Headers.Add("Cookie", cookie);
            }
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            String encoding = rsp.CharacterSet;
            if (string.IsNullOrEmpty(encoding))
            {
                encoding = "UTF-8";
            }
            Encoding c1 = Encoding.GetEncoding(encoding);
            StreamReader sr = null;
            string str = "";
            if (rsp.ContentEncoding.ToLower().Contains("gzip"))
            {
                GZipStream stream = new GZipStream(rsp.GetResponseStream(), CompressionMode.Decompress);
                using (sr = new StreamReader(stream, Encoding.GetEncoding(encoding)))
                {
                    str = sr.ReadToEnd();
                }
                stream.Close();
                stream.Dispose();
            }
            else
            {
                c1 = Encoding.GetEncoding(encoding);
                str = GetResponseAsString(rsp, c1);
            }
            return str;
        }

        private string GetResponseAsString(HttpWebResponse rsp,Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                string str = reader.ReadToEnd();
                return str;
            }
            finally
            {
                // 释放资源
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
                if (rsp != null)
                {
                    rsp.Close();
                }
            }
        }

        private string getDivStr(string value, string id)
        {
            if (value.IndexOf("<div id=\"" + id + "\"") >= 0)
            {
                char[] charArray = value.ToCharArray();
                int mark = 0;
                int index = 0;
                for (int i = value.IndexOf("<div id=\"" + id + "\""); i < value.Length; i++)
                {
                    if (charArray[i] == '<' && charArray[i + 1] == 'd' && charArray[i + 2] == 'i' && charArray[i + 3] == 'v')
                        mark++;
                    else if (charArray[i] == '<' && charArray[i + 1] == '/' && charArray[i + 2] == 'd' && charArray[i + 3] == 'i' && charArray[i + 4] == 'v')
                        mark--;
                    if (mark == 0)
                    {
                        index = i;
                        break;
                    }
                }
                return value.Substring(value.IndexOf("<div id=\"" + id + "\""), index - value.IndexOf("<div id=\"" + id + "\""));
            }
            return "";
        }

        /// <summary>
        /// 获取json字符串
        /// </summary>
        private string getJsonStr(string value, string beginStr)
        {
            if (value.IndexOf(beginStr) >= 0)
            {
                char[] charArray = value.ToCharArray();
                int mark = 0;
                int index = 0;
                for (int i = value.IndexOf(beginStr) + beginStr.Length; i < value.Length; i++)
                {
                    if (charArray[i] == '{')
                        mark++;
                    else if (charArray[i] == '}')
                        mark--;
                    if (mark == 0)
                    {
                        index = i;
                        break;
                    }
                }
                if (index == 0)
                {
                    return "";
                }
                return value.Substring(value.IndexOf(beginStr), index - value.IndexOf(beginStr) + 1).Replace(beginStr, "");
            }
            return "";
        }

        private HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(UrlUtil.SiteUrl(url));
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            req.Timeout = 3000000;
            return req;
        }
    }
}
