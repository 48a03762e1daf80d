using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using jalrero.PDDZhuliItem.DbEntity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 网商园商品采集：商品页脚本里的 goodsData（名称、价格、主图、详情、参数、规格）
    /// </summary>
    public class CatchWSY
    {
        public CatchEntity GetWSYEntity(string url)
        {
            string html = Rand.SendRequest(url);
            Match data = Regex.Match(html, @"goodsData\s*=\s*(?<json>\{)", RegexOptions.Singleline);
            if (!data.Success)
            {
                return null;
            }
            JObject goods = JObject.Load(new JsonTextReader(new StringReader(html.Substring(data.Groups["json"].Index))));
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = (string)goods["goods_id"];
            entity.goodsName = (string)goods["goods_name"];
            entity.price = DataConvert.ToDecimal((string)goods["price"]);
            entity.goodsContent = (string)goods["desc"];
            entity.imgList = goods["images"].ToObject<List<string>>();
            entity.goodsContentImgList = new List<string>();
            foreach (Match m in Regex.Matches(entity.goodsContent, "(?<=src=\")[^\"]+"))
            {
                entity.goodsContentImgList.Add(m.Value);
            }
            entity.propList = new List<Prop>();
            foreach (JObject prop in goods["props"])
            {
                entity.propList.Add(new Prop { Name = (string)prop["name"], Value = (string)prop["value"] });
            }
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = new List<CatchSku>();
            foreach (JObject sku in goods["skus"])
            {
                List<string> specs = new List<string>();
                foreach (JProperty spec in ((JObject)sku["specs"]).Properties())
                {
                    if (!entity.SkuPropertyDic.ContainsKey(spec.Name))
                    {
                        entity.SkuPropertyDic[spec.Name] = new List<string>();
                    }
                    if (!entity.SkuPropertyDic[spec.Name].Contains((string)spec.Value))
                    {
                        entity.SkuPropertyDic[spec.Name].Add((string)spec.Value);
                    }
                    specs.Add(spec.Name + ":" + spec.Value);
                }
                string img = (string)sku["img"];
                if (!string.IsNullOrEmpty(img) && specs.Count > 0)
                {
                    entity.PropertyPicDic[specs[0].Substring(specs[0].IndexOf(':') + 1)] = img;
                }
                entity.skuList.Add(new CatchSku { specs = string.Join(";", specs), price = DataConvert.ToDecimal((string)sku["price"]), num = DataConvert.ToInt((string)sku["num"]), Img = img });
            }
            return entity;
        }
    }
}
