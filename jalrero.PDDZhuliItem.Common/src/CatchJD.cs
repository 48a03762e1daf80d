using System.Collections.Generic;
using System.Text.RegularExpressions;
using jalrero.PDDZhuliItem.DbEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 京东商品采集：商品页（名称、主图、规格组合、参数），价格接口，详情接口
    /// </summary>
    public class CatchJD
    {
        private const string ImgRoot = "https://img14.360buyimg.com/n0/";

        public CatchEntity GetJDEntity(string url)
        {
            string skuId = Regex.Match(url, @"(?<id>\d+)\.html").Groups["id"].Value;
            string html = Rand.SendRequest("https://item.jd.com/" + skuId + ".html");
            if (string.IsNullOrEmpty(skuId) || string.IsNullOrEmpty(html))
            {
                return null;
            }
            int jdNum = DataConvert.ToInt(ToolServer.ConfigData.GetUserConfig("PddCatch", "JDNum", "JDNum", ""));
            if (jdNum <= 0)
            {
                jdNum = 100;
            }
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = skuId;
            entity.goodsName = Regex.Match(html, @"name:\s*'(?<v>[^']*)'").Groups["v"].Value;
            entity.imgList = new List<string>();
            foreach (JToken img in JsonArray(html, "imageList"))
            {
                entity.imgList.Add(ImgRoot + img);
            }

            //规格组合：colorSize 的每项是一个 skuId 和它的颜色、尺码
            List<JdSellInfo> sellList = new List<JdSellInfo>();
            foreach (JObject item in JsonArray(html, "colorSize"))
            {
                sellList.Add(new JdSellInfo { SkuId = (long)item["skuId"], Color = (string)item["颜色"], Size = (string)item["尺码"], Num = jdNum });
            }
            if (sellList.Count == 0)
            {
                sellList.Add(new JdSellInfo { SkuId = DataConvert.ToLong(skuId), Num = jdNum });
            }
            List<string> ids = sellList.ConvertAll(s => "J_" + s.SkuId);
            string priceJson = Rand.SendRequest("https://p.3.cn/prices/mgets?skuIds=" + string.Join(",", ids));
            JArray prices = (string.IsNullOrEmpty(priceJson) ? null : JsonConvert.DeserializeObject<JArray>(priceJson)) ?? new JArray();
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = new List<CatchSku>();
            foreach (JdSellInfo sell in sellList)
            {
                foreach (JToken price in prices)
                {
                    if ((string)price["id"] == "J_" + sell.SkuId)
                    {
                        sell.Price = DataConvert.ToDecimal((string)price["p"]);
                    }
                }
                List<string> specs = new List<string>();
                AddSpec(entity, specs, "颜色", sell.Color);
                AddSpec(entity, specs, "尺码", sell.Size);
                entity.skuList.Add(new CatchSku { specs = string.Join(";", specs), price = sell.Price, num = sell.Num, skuOuterId = sell.SkuId.ToString() });
                if (sell.SkuId.ToString() == skuId)
                {
                    entity.price = sell.Price;
                }
            }
            if (entity.SkuPropertyDic.Count == 0)
            {
                entity.skuList.Clear();
                entity.Num = jdNum;
            }

            //详情
            string descJson = Rand.SendRequest("https://cd.jd.com/description/channel?skuId=" + skuId + "&mainSkuId=" + skuId);
            JDEntity desc = string.IsNullOrEmpty(descJson) ? null : JsonConvert.DeserializeObject<JDEntity>(descJson);
            entity.goodsContent = desc == null ? "" : desc.content;
            entity.goodsContentImgList = new List<string>();
            foreach (Match m in Regex.Matches(entity.goodsContent, "(?<=src=\")[^\"]+"))
            {
                entity.goodsContentImgList.Add(m.Value.StartsWith("//") ? "http:" + m.Value : m.Value);
            }

            //参数：<li title='…'>名称：值</li>
            entity.propList = new List<Prop>();
            Match list = Regex.Match(html, "(?is)<ul class=\"parameter2[^\"]*\">(?<li>.*?)</ul>");
            foreach (Match m in Regex.Matches(list.Groups["li"].Value, "<li[^>]*>(?<name>[^：<]+)：(?<value>[^<]*)</li>"))
            {
                entity.propList.Add(new Prop { Name = m.Groups["name"].Value.Trim(), Value = m.Groups["value"].Value.Trim() });
            }
            return entity;
        }

        private static void AddSpec(CatchEntity entity, List<string> specs, string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            if (!entity.SkuPropertyDic.ContainsKey(name))
            {
                entity.SkuPropertyDic[name] = new List<string>();
            }
            if (!entity.SkuPropertyDic[name].Contains(value))
            {
                entity.SkuPropertyDic[name].Add(value);
            }
            specs.Add(name + ":" + value);
        }

        /// <summary>
        /// 商品页脚本里 名称: [...] 的数组
        /// </summary>
        private static JArray JsonArray(string html, string name)
        {
            Match m = Regex.Match(html, name + @":\s*(?<v>\[.*?\])\s*,?\s*$", RegexOptions.Multiline);
            return m.Success ? JArray.Parse(m.Groups["v"].Value) : new JArray();
        }
    }
}
