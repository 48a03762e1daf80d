using jalrero.PDDZhuliItem.DbEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace jalrero.PDDZhuliItem.Common
{
    public class CatchKL
    {
        /// <summary>
        /// 获取考拉商品详情
        /// </summary>
        public CatchEntity GetKLEntity(string url)
        {
            int jdNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "JDNum", "JDNum", ""));
            if (jdNum <= 0)
            {
                jdNum = 100;
            }

            CatchEntity entity = new CatchEntity();
            entity.imgList = new List<string>();
            entity.goodsContentImgList = new List<string>();
            string result = doGet(url);
            if (string.IsNullOrEmpty(result) || result.IndexOf("DOCTYPE") < 0)
            {
                result = doGet0(url);
            }
            if (!string.IsNullOrEmpty(result))
            {
                result = result.Replace(" ", "");
                string goodsInfoBase = getJsonStr(result, "goodsInfoBase:");
                string goodsDetailContent = getJsonStr(result, "goodsDetailContent:");
                string skuPropertyList = getJsonArrayStr(result, "skuPropertyList:");

                if (!string.IsNullOrEmpty(goodsInfoBase))
                {
                    try
                    {
                        JObject goodsInfoBaseJsonObj = (JObject)JsonConvert.DeserializeObject(goodsInfoBase);
                        if (goodsInfoBaseJsonObj != null)
                        {
                            JArray webImageList = (JArray)goodsInfoBaseJsonObj["webImageList"];

                            if (!string.IsNullOrEmpty(DataConvert.ToString(goodsInfoBaseJsonObj["title"])))
                            {
                                entity.goodsName = DataConvert.ToString(goodsInfoBaseJsonObj["title"]);
                            }
                            if (webImageList != null)
                            {
                                for (int i = 0; i < webImageList.Count; i++)
                                {
                                    if (!string.IsNullOrEmpty(DataConvert.ToString(webImageList[i]["imageUrl"])))
                                    {
                                        entity.imgList.Add(DataConvert.ToString(webImageList[i]["imageUrl"]));
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog("KL001" + ex);
                    }
                }
                else
                {
                    Regex regx = new Regex(@"<h1([\s\S]+?)>(.*?)<\/h1>");
                    MatchCollection mc = regx.Matches(result);
                    if (mc.Count > 0)
                    {
                        string value = "";
                        Regex regx1 = new Regex(@"<h1([\s\S]+?)>");
                        if (mc.Count > 0)
                        {
                            MatchCollection mc1 = regx1.Matches(mc[0].Value);
                            if (mc1.Count > 0)
                            {
                                value = mc1[0].Value.Trim();
                            }
                            entity.goodsName = mc[0].Value.Replace(value, "").Replace("</h1>", "");
                        }
                    }
                    else
                    {
                        regx = new Regex(@"<title>(.*?)-网易考拉海购");
                        mc = regx.Matches(result);
                        if (mc.Count > 0)
                        {
                            entity.goodsName = mc[0].Value.Replace("<title>", "").Replace("-网易考拉海购", "");
                        }
                        else
                        {
                            regx = new Regex(@"<title>(.*?)<\/title>");
                            mc = regx.Matches(result);
                            if (mc.Count > 0)
                            {
                                entity.goodsName = mc[0].Value.Replace("<title>", "").Replace("</title>", "");
                            }
                        }
                        if (entity.goodsName.IndexOf("_") >= 0)
                        {
                            entity.goodsName = entity.goodsName.Substring(0, entity.goodsName.IndexOf("_"));
                        }
                    }
                }
                if (goodsDetailContent != null)
                {
                    try
                    {
                        JObject detailJsonObj = (JObject)JsonConvert.DeserializeObject(goodsDetailContent);
                        if (detailJsonObj != null)
                        {
                            if (!string.IsNullOrEmpty(DataConvert.ToString(detailJsonObj["detail"])))
                            {
                                entity.goodsContent = DataConvert.ToString(detailJsonObj["detail"]).Replace("imgsrc", "img src");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog("KL002" + ex);
                    }
                }

                decimal price = 0;
                Regex regx2 = new Regex(@"addGoods\'([\s\S]+?)]");
                MatchCollection mc2 = regx2.Matches(result);
                if (mc2.Count > 0)
                {
                    string priceArrayStr = mc2[0].Value.Replace("'", "");
                    string[] priceArray = priceArrayStr.Split('\n');
                    foreach (string priceArrayStr2 in priceArray)
                    {
                        if (priceArrayStr2.IndexOf("商品售价") >= 0)
                        {
                            string[] priceArraytemp = priceArrayStr2.Split(',');
                            foreach (string temp1 in priceArraytemp)
                            {
                                if (DataConvert.ToDecimal(temp1) > 0)
                                {
                                    price = DataConvert.ToDecimal(temp1);
                                    break;
                                }
                            }
                        }
                    }
                    if (price == 0 && priceArray.Length > 6)
                    {
                        string[] priceArraytemp = priceArray[5].Split(',');
                        foreach (string temp1 in priceArraytemp)
                        {
                            if (DataConvert.ToDecimal(temp1) > 0)
                            {
                                price = DataConvert.ToDecimal(temp1);
                                break;
                            }
                        }
                    }
                }
                entity.price = price;

                IList<string> picList = new List<string>();
                Regex regx3 = new Regex(@"(?is)<p>[^>]*?<img[^>]*?>[^>]*?</p>|<img[^>]*?>");
                MatchCollection mc3 = regx3.Matches(entity.goodsContent);
                foreach (Match mc4 in mc3)
                {
                    if (mc4.Value.IndexOf(".jpg") - 1 > mc4.Value.IndexOf("src=\""))
                    {
                        string src = mc4.Value.Substring(mc4.Value.IndexOf("src=\"") + 5, mc4.Value.IndexOf(".jpg") - mc4.Value.IndexOf("src=\"") - 1);
                        src = src.Replace("src=", "").Trim();
                        if (src.IndexOf(".jpg") - 1 > src.IndexOf(".png") && src.IndexOf(".png") >= 0)
                        {
                            src = src.Substring(0, src.IndexOf(".png") + 4);
                        }
                        picList.Add(src);
                    }
                    else if (mc4.Value.IndexOf("<img src=\"") >= 0 && mc4.Value.IndexOf("\">") >= 0)
                    {
                        string src = mc4.Value.Replace("<img src=\"", "").Replace("\">", "");
                        picList.Add(src);
                    }
                }
                entity.goodsContentImgList = picList;

                foreach (string temp in System.Linq.Enumerable.Distinct(picList))
                {
                    if (temp.IndexOf("http") < 0)
                    {
                        if (entity.goodsContent.IndexOf(temp) >= 0)
                        {
                            entity.goodsContent = entity.goodsContent.Replace(temp, "http:" + temp);
                        }
                    }
                }

                for (int i = entity.goodsContentImgList.Count - 1; i > -1; i--)
                {
                    if (entity.goodsContentImgList[i].IndexOf("http") < 0)
                    {
                        entity.goodsContentImgList[i] = "http:" + entity.goodsContentImgList[i];
                    }
                }

                Dictionary<string, List<string>> SkuPropertyDic = new Dictionary<string, List<string>>();

                Dictionary<string, string> PropertyPicDic = new Dictionary<string, string>();

                Dictionary<string, string> PropertyFlagDic = new Dictionary<string, string>();

                if (!string.IsNullOrEmpty(skuPropertyList))
                {
                    try
                    {
                        JArray skuPropertyListJsonObj = (JArray)JsonConvert.DeserializeObject(skuPropertyList);
                        if (skuPropertyListJsonObj != null)
                        {
                            for (int i = 0; i < skuPropertyListJsonObj.Count; i++)
                            {
                                if (i >= 2)
                                {
                                    break;
                                }
                                string propertyName = DataConvert.ToString(skuPropertyListJsonObj[i]["propertyName"]);
                                string skuPropertyValueList = DataConvert.ToString(skuPropertyListJsonObj[i]["skuPropertyValueList"]);
                                if (!string.IsNullOrEmpty(propertyName))
                                {
                                    if (!string.IsNullOrEmpty(skuPropertyValueList))
                                    {
                                        if (!SkuPropertyDic.ContainsKey(propertyName))
                                        {
                                            SkuPropertyDic.Add(propertyName, new List<string>());
                                            JArray skuPropertyValueJsonObj = (JArray)JsonConvert.DeserializeObject(skuPropertyValueList);
                                            if (skuPropertyValueJsonObj != null)
                                            {
                                                for (int j = 0; j < skuPropertyValueJsonObj.Count; j++)
                                                {
                                                    string propertyValue = DataConvert.ToString(skuPropertyValueJsonObj[j]["propertyValue"]);
                                                    string imageUrl = DataConvert.ToString(skuPropertyValueJsonObj[j]["imageUrl"]);
                                                    if (!string.IsNullOrEmpty(propertyValue))
                                                    {
                                                        SkuPropertyDic[propertyName].Add(propertyValue);
                                                    }
                                                    if (!string.IsNullOrEmpty(imageUrl))
                                                    {
                                                        PropertyPicDic[propertyValue] = imageUrl;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog("KL003" + ex);
                    }
                }
                entity.PropertyPicDic = PropertyPicDic;
                entity.SkuPropertyDic = SkuPropertyDic;

                IList<CatchSku> skuList = new List<CatchSku>();
                if (SkuPropertyDic.Count == 1)
                {
                    foreach (string k in SkuPropertyDic.Keys)
                    {
                        foreach (string v in SkuPropertyDic[k])
                        {
                            CatchSku entity2 = new CatchSku();
                            entity2.specs = k + ":" + v;
                            entity2.price = entity.price;
                            entity2.num = 100;
                            skuList.Add(entity2);
                        }
                    }
                }
                else if (SkuPropertyDic.Count >= 1)
                {
                    string mark1 = "";
                    string mark2 = "";
                    foreach (string k in SkuPropertyDic.Keys)
                    {
                        if (string.IsNullOrEmpty(mark1))
                        {
                            mark1 = k;
                        }
                        else if (string.IsNullOrEmpty(mark2))
                        {
                            mark2 = k;
                            break;
                        }
                    }
                    List<string> list1 = SkuPropertyDic[mark1];
                    List<string> list2 = SkuPropertyDic[mark2];
                    foreach (string v1 in list1)
                    {
                        foreach (string v2 in list2)
                        {
                            CatchSku entity2 = new CatchSku();
                            entity2.specs = mark1 + ":" + v1 + ";" + mark2 + ":" + v2;
                            entity2.price = entity.price;
                            entity2.num = jdNum;
                            skuList.Add(entity2);
                        }
                    }
                }

                entity.skuList = skuList;

                IList<Prop> propList = new List<Prop>();
                Regex regx4 = new Regex(@"<divclass=""proValue"">([\s\S]+?)<divclass=""proChileName"">([\s\S]+?)</div>([\s\S]+?)<divclass=""proChileValue"">([\s\S]+?)</div>([\s\S]+?)</div>");
                MatchCollection mc4_ = regx4.Matches(result);
                if (mc4_.Count > 0)
                {
                    for (int i = 0; i < mc4_.Count; i++)
                    {
                        string name = "";
                        string value = "";
                        Regex regx5 = new Regex(@"<divclass=""proChileName"">([\s\S]+?)</div>");
                        MatchCollection mc5 = regx5.Matches(mc4_[i].Value);
                        if (mc5.Count > 0)
                        {
                            name = mc5[0].Value.Replace("<divclass=\"proChileName\">", "").Replace("</div>", "");
                        }

                        Regex regx6 = new Regex(@"<divclass=""proChileValue"">([\s\S]+?)</div>");
                        MatchCollection mc6 = regx6.Matches(mc4_[i].Value);
                        if (mc6.Count > 0)
                        {
                            value = mc6[0].Value.Replace("<divclass=\"proChileValue\">", "").Replace("</div>", "");
                        }
                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                        {
                            Prop p = new Prop();
                            p.Name = name;
                            p.Value = value;
                            propList.Add(p);
                        }
                    }
                }
                entity.propList = propList;
            }

            return entity;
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

        /// <summary>
        /// 获取json字符串
        /// </summary>
        private string getJsonArrayStr(string value, string beginStr)
        {
            if (value.IndexOf(beginStr) >= 0)
            {
                char[] charArray = value.ToCharArray();
                int mark = 0;
                int index = 0;
                for (int i = value.IndexOf(beginStr) + beginStr.Length; i < value.Length; i++)
                {
                    if (charArray[i] == '[')
                        mark++;
                    else if (charArray[i] == ']')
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

        private string doGet(string url)
        {
            CommonApiClient client = new CommonApiClient();
            return client.Invoke(url, Encoding.GetEncoding("UTF-8"), "GET");
         }


        private string doGet0(string url)
        {
            var req = GetWebRequest(url, "GET");
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.Timeout = 300000;
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            String encoding = rsp.CharacterSet;
            if (string.IsNullOrEmpty(encoding))
            {
                encoding = "UTF-8";
            }

            Encoding c1 = Encoding.GetEncoding(encoding);
            return GetResponseAsString(rsp, c1);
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
