using System;
using System.Text;
using Newtonsoft.Json;
using jalrero.PDDZhuliCreatVideo.DbEntity;
using System.Net;

namespace jalrero.PDDZhuliCreatVideo.Common
{
    public class CatchPDD
    {

        #region 抓取拼多多商品详情信息
        /// <summary>
        /// 抓取商品详情信息
        /// </summary>
        /// <returns></returns>
        public GetPddItemFromUrlResponse GetPDDEntity(string goodid)
        {
            GetPddItemFromUrlResponse tile = new GetPddItemFromUrlResponse();
            string url = "http://mobile.yangkeduo.com/goods.html?goods_id=" + goodid;//获取原始页面链接

            string pageStr = doGet(url);


            if (string.IsNullOrEmpty(pageStr) || pageStr.IndexOf("DOCTYPE") < 0)
            {
                pageStr = doGet0(url);
            }

            if (pageStr.IndexOf("window.rawData=") < 0)
            {
                pageStr = doGet(url + ".html");
            }



            string divStr = "";
            if (!string.IsNullOrEmpty(pageStr))
            {
                divStr = getJsonStr(pageStr, "\"goods\":");
            }

            try
            {
                tile = JsonConvert.DeserializeObject<GetPddItemFromUrlResponse>("{result:" + divStr + "}");
            }
            catch (Exception)
            {
                return null;
            }
            #region 替换地址
            if (tile != null && tile.goodInfo != null)
            {
                if (!string.IsNullOrEmpty(tile.goodInfo.hdThumbUrl) && tile.goodInfo.hdThumbUrl.StartsWith("//"))
                {
                    tile.goodInfo.hdThumbUrl = "http:" + tile.goodInfo.hdThumbUrl;
                }


                if (!string.IsNullOrEmpty(tile.goodInfo.thumb_url) && tile.goodInfo.thumb_url.StartsWith("//"))
                {
                    tile.goodInfo.thumb_url = "http:" + tile.goodInfo.thumb_url;
                }
                if (tile.goodInfo.topGallery != null)
                {
                    for (int i = 0; i < tile.goodInfo.topGallery.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(tile.goodInfo.topGallery[i]) && tile.goodInfo.topGallery[i].StartsWith("//"))
                        {
                            tile.goodInfo.topGallery[i] = "http:" + tile.goodInfo.topGallery[i];
                        }
                    }
                }

                if (tile.goodInfo.detailGallery != null)
                {
                    for (int i = 0; i < tile.goodInfo.detailGallery.Count; i++)
                    {
                        if (tile.goodInfo.detailGallery[i] != null && !string.IsNullOrEmpty(tile.goodInfo.detailGallery[i].url) && tile.goodInfo.detailGallery[i].url.StartsWith("//"))
                        {
                            tile.goodInfo.detailGallery[i].url = "http:" + tile.goodInfo.detailGallery[i].url;
                        }

                    }

                }

                if (tile.goodInfo.skus != null)
                {
                    for (int i = 0; i < tile.goodInfo.skus.Count; i++)
                    {
                        if (tile.goodInfo.skus[i].thumb_url != null && !string.IsNullOrEmpty(tile.goodInfo.skus[i].thumb_url) && tile.goodInfo.skus[i].thumb_url.StartsWith("//"))
                        {
                            tile.goodInfo.skus[i].thumb_url = "http:" + tile.goodInfo.skus[i].thumb_url;
                        }

                    }
                }
            }
            #endregion

            return tile;
        }
        #endregion

        #region 抓取商品详情信息 之前的是直接保存cookie到客户端
        /// <summary>
        /// 执行HttpGet请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string doGet(string url)
        {
            CommonApiClient tool = new CommonApiClient();
            string str = tool.Invoke(url, Encoding.GetEncoding("UTF-8"), "GET");
            return str;
        }

        /// <summary>
        /// 去掉新的cookie直接获取商品信息
        /// </summary>
        /// <returns></returns>
        private string doGet0(string url)
        {
            HttpWebRequest req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.Timeout = 1000 * 300;
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            string characterSet = rsp.CharacterSet;
            if (String.IsNullOrEmpty(characterSet))
            {
                characterSet = "UTF-8";
            }
            Encoding encoding = Encoding.GetEncoding(characterSet);
            return GetResponseAsString(rsp, encoding);
        }

        /// <summary>
        /// 处理http GET请求返回数据
        /// </summary>
        /// <param name="rsp"></param>
        /// <returns></returns>
        private string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            System.IO.Stream stream = null;
            System.IO.StreamReader reader = null;
            try
            {
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new System.IO.StreamReader(stream, encoding);
                string str=reader.ReadToEnd();
                return str;
            }
            finally
            {
                // 释放资源
                if (reader != null) { reader.Close(); reader.Dispose(); }
                if (stream != null) { stream.Close(); stream.Dispose(); }
                if (rsp != null) { rsp.Close(); }
            }
        }

        #endregion


        #region 获取字符串方法
        private string getDivStr(string value, string id)
        {
            if (value.IndexOf("<div id=\"" + id + "\"") >= 0)
            {

                char[] a = value.ToCharArray();
                int i = 0; int j = 0;
                for (int k = value.IndexOf("<div id=\"" + id + "\""); k < value.Length; k++)
                {
                    if (a[k] == '<' && a[k + 1] == 'd' && a[k + 2] == 'i' && a[k + 3] == 'v')
                    {
                        i = i + 1;
                    }
                    else if (a[k] == '<' && a[k + 1] == '/' && a[k + 2] == 'd' && a[k + 3] == 'i' && a[k + 4] == 'v')
                    {
                        i = i - 1;
                    }
                    if (i == 0)
                    {
                        j = k; break;
                    }

                }
                return value.Substring(value.IndexOf("<div id=\"" + id + "\""), j - value.IndexOf("<div id=\"" + id + "\""));
            }
            return "";
        }

        private string getJsonStr(string value, string beginStr)
        {
            if (value.IndexOf(beginStr) >= 0)
            {

                char[] a = value.ToCharArray();
                int i = 0; int j = 0;
                for (int k = value.IndexOf(beginStr) + beginStr.Length; k < value.Length; k++)
                {
                    if (a[k] == '{')
                    {
                        i = i + 1;
                    }
                    else if (a[k] == '}')
                    {
                        i = i - 1;
                    }
                    if (i == 0)
                    {
                        j = k; break;
                    }

                }
                if (j == 0)
                {
                    return "";
                }
                string jsonStr= value.Substring(value.IndexOf(beginStr), j - value.IndexOf(beginStr) + 1).Replace(beginStr, "");

                return jsonStr;


            }
            return "";
        }
        private HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            req.Timeout = 3000000;
            return req;
        }

        #endregion


    }
}
