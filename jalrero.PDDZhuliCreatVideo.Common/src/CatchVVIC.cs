using jalrero.PDDZhuliItem.DbEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace jalrero.PDDZhuliCreatVideo.Common
{
    public class CatchVVIC
    {
        public CatchEntity GetVVICEntity(String url)
        {
            CatchEntity entity = new CatchEntity();
            String html = doGet(url);
            if (String.IsNullOrEmpty(html) || html.IndexOf("DOCTYPE") < 0)
            {
                html = doGet0(url);
            }
            if (html.IndexOf("DOCTYPE") < 0)
            {
                if (url.IndexOf(".html") < 0)
                {
                    html = doGet(url + ".html");
                }
            }
            else
            {
                Regex re = new Regex("<h1>(.*?)<\\/h1>");
                MatchCollection mc = re.Matches(html);
                if (mc.Count <= 0)
                {
                    html = doGet(url + ".html");
                }
            }
            if (!String.IsNullOrEmpty(html))
            {
                Regex re = new Regex("<h1>(.*?)<\\/h1>");
                MatchCollection mc = re.Matches(html);
                if (mc.Count > 0)
                {
                    entity.goodsName = mc[0].Value.Replace("<h1>", "").Replace("</h1>", "");
                }
                else
                {
                    re = new Regex("<title>(.*?)- 搜款网");
                    mc = re.Matches(html);
                    if (mc.Count > 0)
                    {
                        entity.goodsName = mc[0].Value.Replace("<title>", "").Replace("- 搜款网", "");
                    }
                    else
                    {
                        re = new Regex("<title>(.*?)<\\/title>");
                        mc = re.Matches(html);
                        if (mc.Count > 0)
                        {
                            entity.goodsName = mc[0].Value.Replace("<title>", "").Replace("</title>", "");
                        }
                    }
                }
                
                
                Regex reg = new Regex("<div class=\"desc-content\">([\\s\\S]+?)<div>([\\s\\S]+?)<\\/div>([\\s\\S]+?)<div>([\\s\\S]+?)<\\/div>([\\s\\S]+?)<\\/div>");
                MatchCollection mt = reg.Matches(html);
                if (mt.Count > 0)
                {
                    mt = reg.Matches(html);
                    if (mt.Count > 0)
                    {
                        entity.goodsContent = mt[0].Value;
                        if (entity.goodsContent.IndexOf("\n") == 0)
                        {
                            entity.goodsContent = entity.goodsContent.Trim("\\".ToCharArray()).Trim("n".ToCharArray());
                        }
                    }
                }
                else
                {
                    reg = new Regex("<div class=\"desc-content\">([\\s\\S]+?)<\\/div>");
                    mt = reg.Matches(html);
                    if (mt.Count > 0)
                    {
                        entity.goodsContent = mt[0].Value.Replace("<div class=\"desc-content\">", "").Replace("<\\\\/div>", "");
                        if (entity.goodsContent.IndexOf("\n") == 0)
                        {
                            entity.goodsContent = entity.goodsContent.Trim("\\".ToCharArray()).Trim("n".ToCharArray());
                        }
                    }
                }
                if (String.IsNullOrEmpty(entity.goodsContent))
                {
                    reg = new Regex("<script type=\"text/x-handlebars-template\" id=\"descTemplate\">([\\s\\S]+?)<\\/script>");
                    mt = reg.Matches(html);
                    if (mt.Count > 0)
                    {
                        entity.goodsContent = mt[0].Value.Replace("<script type=\"text/x-handlebars-template\" id=\"descTemplate\">", "").Replace("<\\\\/script>", "");
                        if (entity.goodsContent.IndexOf("\n") == 0)
                        {
                            entity.goodsContent = entity.goodsContent.Trim("\\".ToCharArray()).Trim("n".ToCharArray());
                        }
                    }
                }
                List<string> imgList = new List<string>();

                //获取详情图片
                Regex reImg = new Regex(@"(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                MatchCollection imgMatch = reImg.Matches(entity.goodsContent);
                foreach (Match item in imgMatch)
                {
                    if (item.Value.IndexOf(".jpg") - 1 > item.Value.IndexOf("src=\""))
                    {
                        string itemstr = item.Value.Substring(item.Value.IndexOf("src=\"") + 5, item.Value.IndexOf(".jpg") - item.Value.IndexOf("src=\"") - 1);
                        itemstr = itemstr.Replace("src=", "").Trim();
                        if(itemstr.IndexOf(".jpg") - 1 > itemstr.IndexOf(".png") && itemstr.IndexOf(".png")>=0)
                        {
                            itemstr = itemstr.Substring(0, itemstr.IndexOf(".png")+4);
                        }
                        imgList.Add(itemstr);
                    }
                }
                entity.goodsContentImgList = imgList;
                foreach (String img in imgList.Distinct())
                {
                    if (img.IndexOf("http") < 0 && entity.goodsContent.IndexOf(img) >= 0)
                    {
                        entity.goodsContent = entity.goodsContent.Replace(img, "http:" + img);
                    }
                }
                for (int w = entity.goodsContentImgList.Count - 1; w > -1; w--)
                {
                    if (entity.goodsContentImgList[w].IndexOf("http") < 0)
                    {
                        entity.goodsContentImgList[w] = "http:" + entity.goodsContentImgList[w];
                    }
                }

                //获取轮播图

                re = new Regex("<ul id=\"thumblist\" class=\"tb-thumb\">([\\s\\S]+?)<\\/ul>");
                mc = re.Matches(html);
                if (mc.Count > 0)
                {
                    List<string> hImgList = new List<string>();
                    reImg = new Regex(@"(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                    imgMatch = reImg.Matches(mc[0].Value);
                    foreach (Match item in imgMatch)
                    {
                        if (item.Value.IndexOf(".jpg") - 1 > item.Value.IndexOf("src=\""))
                        {
                            string itemstr = item.Value.Substring(item.Value.IndexOf("src=\"") + 5, item.Value.IndexOf(".jpg") - item.Value.IndexOf("src=\"") - 1);
                            itemstr = itemstr.Replace("src=", "").Trim();
                            if (itemstr.IndexOf(".jpg") - 1 > itemstr.IndexOf(".png") && itemstr.IndexOf(".png") >= 0)
                            {
                                itemstr = itemstr.Substring(0, itemstr.IndexOf(".png") + 4);
                            }
                            if (itemstr.IndexOf("//") == 0)
                            {
                                hImgList.Add("http:" + itemstr);
                            }
                            else
                            {
                                hImgList.Add(itemstr);
                            }

                        }
                        else if (item.Value.IndexOf(".JPG") - 1 > item.Value.IndexOf("src=\""))
                        {
                            string itemstr = item.Value.Substring(item.Value.IndexOf("src=\"") + 5, item.Value.IndexOf(".JPG") - item.Value.IndexOf("src=\"") - 1);
                            itemstr = itemstr.Replace("src=", "").Trim();
                            if (itemstr.IndexOf(".JPG") - 1 > itemstr.IndexOf(".PNG") && itemstr.IndexOf(".PNG") >= 0)
                            {
                                itemstr = itemstr.Substring(0, itemstr.IndexOf(".PNG") + 4);
                            }
                            if (itemstr.IndexOf("//") == 0)
                            {
                                hImgList.Add("http:" + itemstr);
                            }
                            else
                            {
                                hImgList.Add(itemstr);
                            }
                        }
                    }
                    entity.imgList = hImgList;
                }
                else
                {
                    List<string> hImgList = new List<string>();
                    string  str = getDivStr(html, "thumblist");
                    reImg = new Regex(@"(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                    imgMatch = reImg.Matches(str);
                    foreach (Match item in imgMatch)
                    {
                        if (item.Value.IndexOf(".jpg") - 1 > item.Value.IndexOf("src=\""))
                        {
                            string itemstr = item.Value.Substring(item.Value.IndexOf("src=\"") + 5, item.Value.IndexOf(".jpg") - item.Value.IndexOf("src=\"") - 1);
                            itemstr = itemstr.Replace("src=", "").Trim();
                            if (itemstr.IndexOf(".jpg") - 1 > itemstr.IndexOf(".png") && itemstr.IndexOf(".png") >= 0)
                            {
                                itemstr = itemstr.Substring(0, itemstr.IndexOf(".png") + 4);
                            }
                            if (itemstr.IndexOf("//") == 0)
                            {
                                if (!hImgList.Contains("http:" + itemstr))
                                {
                                    hImgList.Add("http:" + itemstr);
                                }
                            }
                            else
                            {
                                if(!hImgList.Contains(itemstr))
                                {
                                    hImgList.Add(itemstr);
                                }
                            }

                        }
                        else if (item.Value.IndexOf(".JPG") - 1 > item.Value.IndexOf("src=\""))
                        {
                            string itemstr = item.Value.Substring(item.Value.IndexOf("src=\"") + 5, item.Value.IndexOf(".JPG") - item.Value.IndexOf("src=\"") - 1);
                            itemstr = itemstr.Replace("src=", "").Trim();
                            if (itemstr.IndexOf(".JPG") - 1 > itemstr.IndexOf(".PNG") && itemstr.IndexOf(".PNG") >= 0)
                            {
                                itemstr = itemstr.Substring(0, itemstr.IndexOf(".PNG") + 4);
                            }
                            if (itemstr.IndexOf("//") == 0)
                            {
                                if (!hImgList.Contains("http:" + itemstr))
                                {
                                    hImgList.Add("http:" + itemstr);
                                }
                            }
                            else
                            {
                                if (!hImgList.Contains(itemstr))
                                {
                                    hImgList.Add(itemstr);
                                }
                            }
                        }
                    }
                    entity.imgList = hImgList;
                }

                //获取规格和属性图片

                Dictionary<String, List<string>> SkuPropertyDic = new Dictionary<string, List<string>>();
                Dictionary<String, String> PropertyPicDic = new Dictionary<string, string>();
                Dictionary<String, String> PropertyIdDic = new Dictionary<string, string>();
                re = new Regex("<dd class=\"fl choice\">([\\s\\S]+?)<\\/dd>");
                mc = re.Matches(html);
                foreach (Match item in mc)
                {
                    Regex re0 = new Regex("<div class=\"name\">([\\s\\S]+?)<\\/div>");
                   
                    Regex re00 = new Regex("<div class=\"name ([\\s\\S]+?)\">([\\s\\S]+?)<\\/div>");

                    Regex re1 = new Regex(">([\\s\\S]+?)<");
                    MatchCollection mc0 = re0.Matches(item.Value);
                    if (mc0.Count == 0)
                        mc0 = re00.Matches(item.Value);
                    if (mc0.Count > 0)
                    {
                        MatchCollection mc1 = re1.Matches(mc0[0].Value);
                        if (mc1.Count > 0)
                        {
                            String pname = mc1[0].Value.Replace(">", "").Replace("<", "");

                            if (!String.IsNullOrEmpty(pname) && pname.IndexOf("色") >= 0)
                            {
                                Regex reg1 = new Regex("_COLOR = '([\\s\\S]+?)';");
                                MatchCollection colors = reg1.Matches(html);
                                List<string> clist = new List<string>();
                                if (colors.Count > 0)
                                {
                                    Regex reg2 = new Regex("_COLORID = '([\\s\\S]+?)';");
                                    MatchCollection colorids = reg2.Matches(html);
                                    string[] cidstr = null;
                                    if (colorids.Count > 0)
                                    {
                                        String cids = colorids[0].Value.Replace("_COLORID = '", "").Replace("';", "");
                                        cidstr = cids.Split(',');
                                    }
                                    String cstr = colors[0].Value.Replace("_COLOR = '", "").Replace("';", "");
                                    String[] cstrs = cstr.Split(',');
                                    for (int sz = 0; sz < cstrs.Length; sz++)
                                    {
                                        clist.Add(cstrs[sz]);
                                        if (cidstr != null && cidstr.Length == cstrs.Length)
                                            PropertyIdDic[cstrs[sz]] = cidstr[sz];
                                    }
                                    SkuPropertyDic[pname] = clist;
                                }
                                Regex re2 = new Regex("<li[\\s\\S]+?>([\\s\\S]+?)<\\/li>");
                                MatchCollection mi2 = re2.Matches(item.Value);
                                Dictionary<int, string> indexImgDic = new Dictionary<int, string>();
                                foreach (Match ii2 in mi2)
                                {
                                    Regex re3 = new Regex("data-index=\"([\\s\\S]+?)\">");
                                    MatchCollection mi3 = re3.Matches(ii2.Value);
                                    if(mi3.Count > 0)
                                    {
                                        int index = DataConvert.ToInt(mi3[0].Value.Replace("data-index=\"", "").Replace("\">", ""));
                                        if (!indexImgDic.ContainsKey(index))
                                        {
                                            indexImgDic.Add(index, "");
                                        }
                                        Regex re4 = new Regex(@"(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                                        MatchCollection imgMatch2 = re4.Matches(ii2.Value);
                                        foreach (Match item2 in imgMatch2)
                                        {
                                            if (item2.Value.IndexOf(".jpg") - 1 > item2.Value.IndexOf("src=\""))
                                            {
                                                string itemstr = item2.Value.Substring(item2.Value.IndexOf("src=\"") + 5, item2.Value.IndexOf(".jpg") - item2.Value.IndexOf("src=\"") - 1);
                                                itemstr = itemstr.Replace("src=", "").Trim();

                                                if (itemstr.IndexOf(".jpg") - 1 > itemstr.IndexOf(".png") && itemstr.IndexOf(".png") >= 0)
                                                {
                                                    itemstr = itemstr.Substring(0, itemstr.IndexOf(".png") + 4);
                                                }
                                                if(itemstr.IndexOf("//") == 0)
                                                {
                                                    indexImgDic[index] = "http:" +itemstr;
                                                }
                                                else
                                                {
                                                    indexImgDic[index] = itemstr;
                                                }
                                            }

                                        }
                                    }
                                }
                                for (int w = 0; w < clist.Count; w++)
                                {
                                    if (indexImgDic.ContainsKey(w))
                                    {
                                        PropertyPicDic[clist[w]] = indexImgDic[w];
                                    }
                                }

                            }
                            else if(!String.IsNullOrEmpty(pname))
                            {
                                Regex reg1 = new Regex("_SIZE = '([\\s\\S]+?)';");
                                MatchCollection sizes = reg1.Matches(html);
                                List<string> clist = new List<string>();
                                if (sizes.Count > 0)
                                {
                                    Regex reg2 = new Regex("_SIZEID = '([\\s\\S]+?)';");
                                    MatchCollection sizeids = reg2.Matches(html);
                                    string[] sidstr = null;
                                    if (sizeids.Count > 0)
                                    {
                                        String sids = sizeids[0].Value.Replace("_SIZEID = '", "").Replace("';", "");
                                        sidstr = sids.Split(',');
                                    }
                                    String sstr = sizes[0].Value.Replace("_SIZE = '", "").Replace("';", "");
                                    String[] sstrs = sstr.Split(',');
                                    for (int sz = 0; sz < sstrs.Length; sz++)
                                    {
                                        clist.Add(sstrs[sz]);
                                        if (sidstr != null && sidstr.Length == sstrs.Length)
                                            PropertyIdDic[sstrs[sz]] = sidstr[sz];
                                    }
                                    SkuPropertyDic[pname] = clist;
                                }
                            }
                        }
                    }
                }
                entity.PropertyPicDic = PropertyPicDic;
                entity.SkuPropertyDic = SkuPropertyDic;
                //获取商品价格

                re = new Regex("<strong class=\"sale\">([\\s\\S]+?)<\\/strong>");
                mc = re.Matches(html);
                if (mc.Count <= 0)
                {
                    re = new Regex("<strong class=\"d-sale\">[\\s\\S]+?<\\/strong>");
                    mc = re.Matches(html);
                }
                    List<CatchSku> list = new List<CatchSku>();
                    if(mc.Count > 0)
                    {
                        Decimal price = DataConvert.ToDecimal(mc[0].Value.Replace("<strong class=\"sale\">", "").Replace("</strong>","").Replace("<strong class=\"d-sale\">", "").Replace("<\\/strong>", ""));
                        entity.price = price;
                        Regex regex = new Regex("_SKUMAP = '([\\s\\S]+?)';");
                        MatchCollection mc0 = regex.Matches(html);
                        if(price == 0 && mc0.Count > 0)
                        {
                            String priceStr = mc[0].Value.Replace("<strong class=\"sale\">", "").Replace("</strong>", "").Replace("<strong class=\"d-sale\">", "").Replace("<\\/strong>", "");
                            if (priceStr.IndexOf("-") >= 0)
                            {
                                priceStr = priceStr.Substring(priceStr.IndexOf("-") + 1);
                            }
                            entity.price = DataConvert.ToDecimal(priceStr);
                            String skustr = mc0[0].Value.Replace("_SKUMAP = '", "").Replace("';", "");
                            JArray jsons = (JArray)JsonConvert.DeserializeObject(skustr);

                            Dictionary<String, Decimal> skumap = new Dictionary<string, decimal>();

                            for (int i = 0; i < jsons.Count; i++)
                            {
                                skumap[DataConvert.ToString(jsons[i]["skuid"])] = DataConvert.ToDecimal(jsons[i]["discount_price"]);
                            }
                            if (SkuPropertyDic.Count == 1)
                            {
                                foreach (String key in SkuPropertyDic.Keys)
                                {
                                    foreach (String value in SkuPropertyDic[key])
                                    {
                                        CatchSku sku = new CatchSku();
                                        sku.specs = key + ":" + value;
                                        sku.num = 100;
                                        if (PropertyIdDic.ContainsKey(value))
                                        {
                                            foreach (String skukey in skumap.Keys)
                                            {
                                                if (skukey.IndexOf(PropertyIdDic[value]) >= 0)
                                                {
                                                    sku.price = skumap[skukey];
                                                    break;
                                                }
                                            }
                                        }
                                        if (sku.price == 0)
                                            sku.price = entity.price;
                                        list.Add(sku);
                                    }
                                }
                            }
                            else if (SkuPropertyDic.Count >= 1)
                            {
                                String key1 = "";
                                String key2 = "";
                                foreach (String key in SkuPropertyDic.Keys)
                                {
                                    if (String.IsNullOrEmpty(key1))
                                    {
                                        key1 = key;
                                    }
                                    else if (String.IsNullOrEmpty(key2))
                                    {
                                        key2 = key;
                                        break;
                                    }
                                }
                                List<String> kvlist1 = SkuPropertyDic[key1];
                                List<String> kvlist2 = SkuPropertyDic[key2];
                                foreach (String kv1 in kvlist1)
                                {
                                    foreach (String kv2 in kvlist2)
                                    {
                                        CatchSku sku = new CatchSku();
                                        sku.specs = key1 + ":" + kv1 + ";" + key2 + ":" + kv2;
                                        sku.num = 100;
                                        if (PropertyIdDic.ContainsKey(kv1) && PropertyIdDic.ContainsKey(kv2))
                                        {
                                            foreach (String skukey in skumap.Keys)
                                            {
                                                if (skukey.IndexOf(PropertyIdDic[kv1]) >= 0 && skukey.IndexOf(PropertyIdDic[kv2]) >= 0)
                                                {
                                                    sku.price = skumap[skukey];
                                                    break;
                                                }
                                            }
                                        }
                                        if (sku.price == 0)
                                            sku.price = entity.price;
                                        list.Add(sku);
                                    }
                                }
                            }
                        }
                        else if (SkuPropertyDic.Count == 1)
                        {
                            foreach (String key in SkuPropertyDic.Keys)
                            {
                                foreach (String value in SkuPropertyDic[key])
                                {
                                    CatchSku sku = new CatchSku();
                                    sku.specs = key + ":" + value;
                                    sku.price = entity.price;
                                    sku.num = 100;
                                    list.Add(sku);
                                }
                            }
                        }
                        else if (SkuPropertyDic.Count >= 1)
                        {
                            String key1 = "";
                            String key2 = "";
                            foreach (String key in SkuPropertyDic.Keys)
                            {
                                if (String.IsNullOrEmpty(key1))
                                {
                                    key1 = key;
                                }
                                else if (String.IsNullOrEmpty(key2))
                                {
                                    key2 = key;
                                    break;
                                }
                            }
                            List<String> kvlist1 = SkuPropertyDic[key1];
                            List<String> kvlist2 = SkuPropertyDic[key2];
                            foreach (String kv1 in kvlist1)
                            {
                                foreach (String kv2 in kvlist2)
                                {
                                    CatchSku sku = new CatchSku();
                                    sku.specs = key1 + ":" + kv1 + ";" + key2 + ":" + kv2;
                                    sku.price = entity.price;
                                    sku.num = 100;
                                    list.Add(sku);
                                }
                            }
                        }
                        entity.skuList = list;
                    }

            }
            
            return entity;
        }
        private string doGet(string url)
        {
            CommonApiClient client = new CommonApiClient();
            return client.Invoke(url, Encoding.GetEncoding("UTF-8"), "GET");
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
                // 以字符流的方式读取HTTP响应
                stream = rsp.GetResponseStream();
                reader = new StreamReader(stream, encoding);
                string str = reader.ReadToEnd();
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
        private string getDivStr(String value, String id)
        {
            if (value.IndexOf("<div id=\"" + id + "\"") >= 0)
            {
                char[] charList = value.ToCharArray();
                int num = 0;
                int ps = 0;
                for (int i = value.IndexOf("<div id=\"" + id + "\""); i < value.Length; i++)
                {
                    if (charList[i] == '<' && charList[i + 1] == 'd' && charList[i + 2] == 'i' && charList[i + 3] == 'v')
                    {
                        num++;
                    }
                    else if (charList[i] == '<' && charList[i + 1] == '/' && charList[i + 2] == 'd' && charList[i + 3] == 'i' && charList[i + 4] == 'v')
                    {
                        num--;
                    }
                    if (num == 0)
                    {
                        ps = i;
                        break;
                    }
                }
                return value.Substring(value.IndexOf("<div id=\"" + id + "\""), ps - value.IndexOf("<div id=\"" + id + "\""));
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
