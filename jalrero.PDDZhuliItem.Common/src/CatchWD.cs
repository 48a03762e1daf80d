using jalrero.PDDZhuliItem.DbEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    public class CatchWD
    {

        /// <summary>
        /// 采集微店商品
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public CatchEntity GetWDEntity(string url)
        {
            CatchEntity entity = new CatchEntity();

            string html = Rand.SendRequest(url);
            if (string.IsNullOrEmpty(html) || html.IndexOf("DOCTYPE") < 0)
            {
                html = Rand.SendRequest(url);
            }

            if (html.IndexOf("DOCTYPE") < 0 && url.IndexOf(".html") < 0)
            {

                html = Rand.SendRequest(url + ".html");
            }
            if (!string.IsNullOrEmpty(html))
            {
                Regex regex = new Regex("(?<=data-obj=\")[^\"]+");
                Match ma = regex.Match(html);
                if (ma.Success)
                {
                    string str = ma.Value;
                    str = WebUtility.HtmlDecode(str);
                    var obj = JsonConvert.DeserializeObject<BaseContent>(str);
                    if (obj != null)
                    {
                        entity.goodsName = obj.result.default_model.item_info.item_name;
                        IList<string> imglist = new List<string>(obj.result.default_model.item_info.imgs);
                        entity.imgList = imglist;
                        IList<string> contentimgList = new List<string>();

                        string tmphtml1 = Rand.SendRequest($"https://thor.weidian.com/detail/getDetailDesc/1.0?param={WebUtility.HtmlDecode("{\"vItemId\":\"" + obj.result.default_model.item_info.item_id + "\"}")}");
                        if (!string.IsNullOrEmpty(tmphtml1))
                        {
                            Regex re1 = new Regex("(?<=\"url\":\\s?\")[^\"]+");
                            MatchCollection mc1 = re1.Matches(tmphtml1);
                            foreach (Match mm in mc1)
                            {
                                contentimgList.Add(mm.Value);
                                entity.goodsContent += "<p><img src=\"" + mm.Value + "\"/></p>";
                            }
                            entity.goodsContentImgList = contentimgList;
                        }

                        Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                        List<string> tlist = new List<string>();
                        Dictionary<string, string> pic_dic = new Dictionary<string, string>();
                        Dictionary<string, string> tid_dic = new Dictionary<string, string>();
                        if (obj.result.default_model.sku_properties != null && obj.result.default_model.sku_properties.attr_list != null)
                        {
                            foreach (var item in obj.result.default_model.sku_properties.attr_list)
                            {
                                string t = item.attr_title;
                                List<string> tlist2 = new List<string>();
                                foreach (var tmp in item.attr_values)
                                {
                                    tlist2.Add(tmp.attr_value);
                                    if (tmp.has_img)
                                    {
                                        pic_dic[tmp.attr_value] = tmp.img;
                                    }
                                    tid_dic[tmp.attr_value] = tmp.attr_id.ToString();
                                }
                                dic[t] = tlist2;
                                tlist.Add(t);
                            }
                        }
                        entity.PropertyPicDic = pic_dic;
                        entity.SkuPropertyDic = dic;
                        entity.propList = null;
                        IList<CatchSku> catchSkus = new List<CatchSku>();
                        if (obj.result.default_model.sku_properties != null && obj.result.default_model.sku_properties.sku != null)
                        {
                            var skuDic = JsonConvert.DeserializeObject<Dictionary<string, SkuArrt>>(obj.result.default_model.sku_properties.sku.ToString());
                            if (obj.result.default_model.sku_properties.attr_list == null)
                            {
                                List<string> tmpList = new List<string>();
                                foreach (var ss in skuDic)
                                {
                                    tmpList.Add(ss.Value.title);
                                    pic_dic.Add(ss.Value.title, "");
                                }
                                string kk = "型号尺寸";
                                var tmpobj = tmpList.FindAll(x => x.IndexOf("色") > -1);
                                if (tmpobj.Count == tmpList.Count)
                                {
                                    kk = "颜色";
                                }
                                dic.Add(kk, tmpList);
                                tlist.Add(kk);
                                entity.SkuPropertyDic = dic;
                                entity.PropertyPicDic = pic_dic;
                            }

                            foreach (var ss in skuDic)
                            {
                                string skustr = "";
                                var newarr = ss.Value.title.Split(';');
                                for (int i = 0; i < newarr.Length; i++)
                                {
                                    if (!string.IsNullOrEmpty(skustr))
                                    {
                                        skustr += ";";
                                    }
                                    if (tlist.Count > 0)
                                    {
                                        skustr += tlist[i] + ":" + newarr[i];
                                    }
                                    else
                                    {
                                        skustr += newarr[i];
                                    }
                                }
                                CatchSku sku = new CatchSku() { specs = skustr, price = Convert.ToDecimal(ss.Value.price), num = Convert.ToInt32(ss.Value.stock), Img = ss.Value.img };

                                catchSkus.Add(sku);
                            }
                        }
                        else
                        {
                            entity.price = Convert.ToDecimal(obj.result.default_model.item_info.itemLowPrice) / 100;

                        }
                        entity.skuList = catchSkus;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }


            return entity;
        }

        public CatchEntity GetWDEntity(string product_base_info, string product_detail_info)
        {
            CatchEntity entity = new CatchEntity();

            string html = product_base_info;

            if (!string.IsNullOrEmpty(html))
            {

                Regex regex = new Regex("(?<=data-obj=\")[^\"]+");
                Match ma = regex.Match(html);
                if (ma.Success)
                {
                    string str = ma.Value;
                    str = WebUtility.HtmlDecode(str);
                    var obj = JsonConvert.DeserializeObject<BaseContent>(str);
                    if (obj != null)
                    {
                        entity.goodsName = obj.result.default_model.item_info.item_name;
                        IList<string> imglist = new List<string>(obj.result.default_model.item_info.imgs);
                        entity.imgList = imglist;
                        IList<string> contentimgList = new List<string>();

                        string tmphtml1 = product_detail_info;
                        if (!string.IsNullOrEmpty(tmphtml1))
                        {
                            Regex re1 = new Regex("(?<=\"url\":\\s?\")[^\"]+");
                            MatchCollection mc1 = re1.Matches(tmphtml1);
                            foreach (Match mm in mc1)
                            {
                                contentimgList.Add(mm.Value);
                                entity.goodsContent += "<p><img src=\"" + mm.Value + "\"/></p>";
                            }
                            entity.goodsContentImgList = contentimgList;
                        }

                        Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                        List<string> tlist = new List<string>();
                        Dictionary<string, string> pic_dic = new Dictionary<string, string>();
                        Dictionary<string, string> tid_dic = new Dictionary<string, string>();
                        if (obj.result.default_model.sku_properties != null && obj.result.default_model.sku_properties.attr_list != null)
                        {
                            foreach (var item in obj.result.default_model.sku_properties.attr_list)
                            {
                                string t = item.attr_title;
                                List<string> tlist2 = new List<string>();
                                foreach (var tmp in item.attr_values)
                                {
                                    tlist2.Add(tmp.attr_value);
                                    if (tmp.has_img)
                                    {
                                        pic_dic[tmp.attr_value] = tmp.img;
                                    }
                                    tid_dic[tmp.attr_value] = tmp.attr_id.ToString();
                                }
                                dic[t] = tlist2;
                                tlist.Add(t);
                            }
                        }
                        entity.PropertyPicDic = pic_dic;
                        entity.SkuPropertyDic = dic;
                        entity.propList = null;
                        IList<CatchSku> catchSkus = new List<CatchSku>();
                        if (obj.result.default_model.sku_properties != null && obj.result.default_model.sku_properties.sku != null)
                        {
                            var skuDic = JsonConvert.DeserializeObject<Dictionary<string, SkuArrt>>(obj.result.default_model.sku_properties.sku.ToString());
                            if (obj.result.default_model.sku_properties.attr_list == null)
                            {
                                List<string> tmpList = new List<string>();
                                foreach (var ss in skuDic)
                                {
                                    tmpList.Add(ss.Value.title);
                                    pic_dic.Add(ss.Value.title, "");
                                }
                                string kk = "型号尺寸";
                                var tmpobj = tmpList.FindAll(x => x.IndexOf("色") > -1);
                                if (tmpobj.Count == tmpList.Count)
                                {
                                    kk = "颜色";
                                }
                                dic.Add(kk, tmpList);
                                tlist.Add(kk);
                                entity.SkuPropertyDic = dic;
                                entity.PropertyPicDic = pic_dic;
                            }

                            foreach (var ss in skuDic)
                            {
                                string skustr = "";
                                var newarr = ss.Value.title.Split(';');
                                for (int i = 0; i < newarr.Length; i++)
                                {
                                    if (!string.IsNullOrEmpty(skustr))
                                    {
                                        skustr += ";";
                                    }
                                    if (tlist.Count > 0)
                                    {
                                        skustr += tlist[i] + ":" + newarr[i];
                                    }
                                    else
                                    {
                                        skustr += newarr[i];
                                    }
                                }
                                CatchSku sku = new CatchSku() { specs = skustr, price = Convert.ToDecimal(ss.Value.price), num = Convert.ToInt32(ss.Value.stock), Img = ss.Value.img };

                                catchSkus.Add(sku);
                            }
                        }
                        else
                        {
                            entity.price = Convert.ToDecimal(obj.result.default_model.item_info.itemLowPrice) / 100;

                            entity.Num = obj.result.default_model.item_info.stock;

                        }
                        entity.skuList = catchSkus;
                    }
                }
            }
            return entity;
        }


        private string doGet(string url)
        {
            CommonApiClient client = new CommonApiClient();
            return client.Invoke(url, System.Text.Encoding.GetEncoding("UTF-8"), "GET");
        }

        private string doGet0(string url)
        {
            HttpWebRequest req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.Timeout = 300000;
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();

            string charset = rsp.CharacterSet;
            if (string.IsNullOrEmpty(charset))
            {
                charset = "UTF-8";
            }
            Encoding encoding = Encoding.GetEncoding(charset);
            return GetResponseAsString(rsp, encoding);
        }

        private string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                string tstr = reader.ReadToEnd();
                return tstr;
            }
            finally
            {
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

        /// <summary>
        /// 获取html中的某个div中的内容
        /// </summary>
        /// <param name="value"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private string getDivStr(string value, string id)
        {
            if (value.IndexOf("<div id=\"" + id + "\"") >= 0)
            {
                char[] tmpchar = value.ToCharArray();
                int divcount = 0;
                int maxcount = 0;
                for (int j = value.IndexOf("<div id=\"" + id + "\""); j < value.Length; j++)
                {
                    if (tmpchar[j] == '<' && tmpchar[j + 1] == 'd' && tmpchar[j + 2] == 'i' && tmpchar[j + 3] == 'v')
                    {
                        divcount++;
                    }
                    else if (tmpchar[j] == '<' && tmpchar[j + 1] == '/' && tmpchar[j + 2] == 'd' && tmpchar[j + 3] == 'i' && tmpchar[j + 4] == 'v')
                    {
                        divcount--;
                    }
                    if (divcount == 0)
                    {
                        maxcount = j;
                        break;
                    }
                }
                return value.Substring(value.IndexOf("<div id=\"" + id + "\""), maxcount - value.IndexOf("<div id=\"" + id + "\""));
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
