using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 17网搜索相关
    /// </summary>
    public class _17ZWDSearch
    {
        /// <summary>
        /// 获取对应站点
        /// </summary>
        /// <returns></returns>
        public static IDictionary<string,string> getSite()
        {
            //siteName+siteUrl
            IDictionary<string, string> siteDic = new Dictionary<string, string>();

            string html = doGet0("https://gz.17zwd.com/");
            if (!string.IsNullOrEmpty(html))
            {
                Regex regex = new Regex(@"class=""site-list"">.*?</div>", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                Match match = regex.Match(html);
                if (match.Success)
                {
                    Regex regex2 = new Regex(@"(?<=href="")(?<siteUrl>[^""]+)(?=\?).*?>(?<siteName>.*?)<");
                    var matchs = regex2.Matches(match.Value);
                    foreach (Match m in matchs)
                    {
                        var matchgroup = m.Groups;
                        var siteUrl = "https:" + matchgroup["siteUrl"].Value;
                        var siteName = matchgroup["siteName"].Value;
                        if (!siteDic.Keys.Contains(siteName))
                        {
                            siteDic.Add(siteName, siteUrl);
                        }
                    }
                }
            }

            return siteDic;
        }

        private static string doGet0(string url)
        {
            string encoding = null;
            HttpWebRequest req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.Timeout = 1000 * 60 * 5;

            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            encoding = rsp.CharacterSet;
            if (string.IsNullOrEmpty(encoding))
            {
                encoding = "UTF-8"; //默认编码  
            }

            Encoding responseEncoding = Encoding.GetEncoding(encoding);

            return GetResponseAsString(rsp, responseEncoding);
        }

        private static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            System.IO.Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应  
                stream = rsp.GetResponseStream();

                reader = new StreamReader(stream, encoding);

                string txt = reader.ReadToEnd();

                return txt;

            }
            finally
            {
                // 释放资源  
                if (reader != null) { reader.Close(); reader.Dispose(); }
                if (stream != null) { stream.Close(); stream.Dispose(); }
                if (rsp != null) { rsp.Close(); }
            }
        }

        private static HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(UrlUtil.SiteUrl(url));
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            req.Timeout = 3000 * 1000;

            return req;
        }
    }

    /// <summary>
    /// 17网抓取
    /// </summary>
    public class Catch17ZWD
    {
        public jalrero.PDDZhuliItem.DbEntity.CatchEntity Get17ZWDEntity(string url)
        {
            jalrero.PDDZhuliItem.DbEntity.CatchEntity value = new jalrero.PDDZhuliItem.DbEntity.CatchEntity();
            string html = doGet(url);
            if (string.IsNullOrEmpty(html)||html.IndexOf("DOCTYPE") < 0)
            {
                html = doGet0(url);
            }

            if (html.IndexOf("DOCTYPE") < 0 && url.IndexOf(".html") < 0)
            {
                html = doGet(url + ".html");
            }

            if (!string.IsNullOrEmpty(html))
            {
                #region 商品名称
                Regex name_rgx = new Regex(@"(?<=<title>).+(?=\s-\s17网</title>)", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                Match name_match = name_rgx.Match(html);
                if (name_match.Success)
                {
                    value.goodsName = name_match.Value;
                }
                #endregion

                #region 商品描述图片列表与内容
                IList<string> goodsDescImgList = new List<string>();
                Regex goodsDescImg_rgx = new Regex(@"(?<=class=""details-right-allTB-image-container"").*?(?=</div>)", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                Match goodsDescImg_match = goodsDescImg_rgx.Match(html);

                if (goodsDescImg_match.Success)
                {
                    value.goodsContent = goodsDescImg_match.Value.Trim();
                    Regex goodsDescImglist_rgx = new Regex(@"(?<=src="")http(s)?[^""]+(\.jpg|\.png|\.jpeg)");
                    var listDescImg = goodsDescImglist_rgx.Matches(goodsDescImg_match.Value);

                    foreach (Match m in listDescImg)
                    {
                        goodsDescImgList.Add(m.Value);
                    }
                }
                value.goodsContentImgList = goodsDescImgList;
                #endregion

                #region 图片列表
                IList<string> imgList = new List<string>();
                Regex imageslist_reg = new Regex(@"(?<=class=""item-small-img-containre"">).*?(?=</div>)", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                Match imageslist_match = imageslist_reg.Match(html);
                if (imageslist_match.Success)
                {
                    Regex imagelist_rgx = new Regex(@"(?<=src="")http(s)?[^""]+(\.jpg|\.png|\.jpeg)");
                    var list = imagelist_rgx.Matches(imageslist_match.Value);

                    foreach (Match m in list)
                    {
                        var img = System.Text.RegularExpressions.Regex.Replace(m.Value, @"_\d+x\d+\.(jpg|png|jpeg)", "");
                        imgList.Add(img);
                    }

                }
                value.imgList = imgList;
                #endregion

                #region 商品参数
                IList<jalrero.PDDZhuliItem.DbEntity.Prop> propList = new List<jalrero.PDDZhuliItem.DbEntity.Prop>();
                Regex prop_rgx = new Regex(@"(?<=class=""details-right-content-item"">).*?(?=</div>)", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

                MatchCollection prop_matchs = prop_rgx.Matches(html);
                foreach (Match prop_m in prop_matchs)
                {
                    string[] prokv = System.Text.RegularExpressions.Regex.Split(prop_m.Value, ":");
                    if(prokv.Length>1)
                    {
                        jalrero.PDDZhuliItem.DbEntity.Prop prop = new jalrero.PDDZhuliItem.DbEntity.Prop();
                        prop.Name = prokv[0].Trim();
                        prop.Value = prokv[1].Trim();
                        propList.Add(prop);
                    }
                }
                value.propList = propList;
                #endregion

                #region 商品SKU
                Regex sku_rgx = new Regex(@"(?<=O.ITEM_SKU\s?=\s+).+(?=;.*?O.ZD_PREFIX\s?=)", RegexOptions.Singleline | RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                Match sku_match = sku_rgx.Match(html);

                Dictionary<string, string> PropertyPicDic = new Dictionary<string, string>();
                Dictionary<string, List<string>> SkuPropertyDic = new Dictionary<string, List<string>>();
                var properties_name_key1_list = new List<string>();
                var properties_name_key2_list = new List<string>();
                IList<jalrero.PDDZhuliItem.DbEntity.CatchSku> skuList = new List<jalrero.PDDZhuliItem.DbEntity.CatchSku>();

                if (sku_match.Success)
                {
                    var result = Newtonsoft.Json.JsonConvert.DeserializeObject<_17Result>(sku_match.Value);
                    foreach (var sku in result.sku)
                    {
                        var cnString = sku.properties_name;
                        Regex cnRegex = new Regex(@"[一-龥]+");
                        Match cnMatch = cnRegex.Match(cnString);
                        if(cnMatch.Success)
                        {
                            if(!PropertyPicDic.ContainsKey(cnMatch.Value))
                            {
                                PropertyPicDic.Add(cnMatch.Value,sku.img_url);
                            }
                            if(!properties_name_key1_list.Contains(cnMatch.Value))
                            {
                                properties_name_key1_list.Add(cnMatch.Value);
                            }
                            
                        }

                        var properties_name_key2 = sku.properties_name.Substring(sku.properties_name.LastIndexOf(":") + 1);
                        if(!properties_name_key2_list.Contains(properties_name_key2))
                        {
                            properties_name_key2_list.Add(properties_name_key2);
                        }

                        jalrero.PDDZhuliItem.DbEntity.CatchSku item = new jalrero.PDDZhuliItem.DbEntity.CatchSku();
                        item.num = sku.num;
                        item.price = sku.price2;
                        item.Img = sku.img_url;
                        var specs = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(sku.properties_name,@"^(-)?\d+:(-)?\d+","颜色"),@"(-)?\d+:(-)?\d+","尺码");
                        item.specs = specs;
                        skuList.Add(item);
                    }                    
                }

                SkuPropertyDic.Add("颜色", properties_name_key1_list);
                SkuPropertyDic.Add("尺码", properties_name_key2_list);

                value.PropertyPicDic = PropertyPicDic;
                value.SkuPropertyDic = SkuPropertyDic;
                value.skuList = skuList;
                #endregion

            }
            return value;
        }

        /// <summary>
        /// 抓取标准html页面doget
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string doGet(string url)
        {
            CommonApiClient common = new CommonApiClient(); 
            return common.Invoke(url,Encoding.GetEncoding("UTF-8"),"GET");
        }

        private string doGet0(string url)
        {
            string encoding = null;
            HttpWebRequest req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.Timeout = 1000 * 60 * 5;

            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            encoding = rsp.CharacterSet;
            if (string.IsNullOrEmpty(encoding))
            {
                encoding = "UTF-8"; //默认编码  
            }

            Encoding responseEncoding = Encoding.GetEncoding(encoding);

            return GetResponseAsString(rsp, responseEncoding);
        }

        private string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            System.IO.Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应  
                stream = rsp.GetResponseStream();

                reader = new StreamReader(stream, encoding);

                string txt = reader.ReadToEnd();

                return txt;

            }
            finally
            {
                // 释放资源  
                if (reader != null) { reader.Close(); reader.Dispose(); }
                if (stream != null) { stream.Close(); stream.Dispose(); }
                if (rsp != null) { rsp.Close(); }
            }
        }

        private HttpWebRequest GetWebRequest(string url, string method)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(UrlUtil.SiteUrl(url));
            req.Method = method;
            req.KeepAlive = true;
            req.UserAgent = "Top4Net";
            req.Timeout = 3000 * 1000;

            return req;
        }
    }

    public class _17Result
    {
        public int total { get; set; }
        public _17zwdItemSku[] sku {get;set;}
    }

    public class _17zwdItemSku
    {
        public int num {get;set;}
        public decimal price {get;set;}
        public decimal price2 {get;set;}

        public long sku_id {get;set;}
        public string barcode {get;set;}
        public string created {get;set;}
        public string img_url {get;set;}
        public string modified {get;set;}
        public string outer_id {get;set;}
        public string properties {get;set;}
        public string properties_name {get;set;}
    }
}
