using System.Collections.Generic;
using System.Text.RegularExpressions;
using CatchAliSDK;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取1688商品：地址里 offer/ 后的编号，CatchAli 的数据转成通用模型
    /// </summary>
    public class SaveAliPresenter : SaveCatchPresenter, ISaveAliPresenter
    {
        public SaveAliPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            string onlineKey = Regex.Match(url, @"offer/(?<id>\d+)").Groups["id"].Value;
            ItemAlibabaEntity item = string.IsNullOrEmpty(onlineKey) ? null : new CatchAli().GetItemResponse(onlineKey, url);
            if (item == null || string.IsNullOrEmpty(item.Subject))
            {
                return null;
            }
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = onlineKey;
            entity.goodsName = item.Subject;
            entity.price = DataConvert.ToDecimal(item.Price);
            entity.Num = DataConvert.ToLong(item.CanBookedAmount);
            entity.imgList = item.imgList;
            entity.goodsContent = item.SpContent;
            entity.goodsContentImgList = new List<string>();
            foreach (Match m in Regex.Matches(item.SpContent ?? "", "(?<=src=\")[^\"]+"))
            {
                entity.goodsContentImgList.Add(m.Value);
            }
            entity.propList = new List<Prop>();
            foreach (ProductFeatureList feature in item.ProductFeatureList ?? new List<ProductFeatureList>())
            {
                entity.propList.Add(new Prop { Name = feature.Name, Value = feature.Value });
            }
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            List<SkuProp> skuProps = item.SkuProps ?? new List<SkuProp>();
            foreach (SkuProp skuProp in skuProps)
            {
                entity.SkuPropertyDic[skuProp.prop] = new List<string>();
                foreach (SkuPropValue value in skuProp.Value)
                {
                    entity.SkuPropertyDic[skuProp.prop].Add(value.Name);
                    if (!string.IsNullOrEmpty(value.ImageUrl))
                    {
                        entity.PropertyPicDic[value.Name] = value.ImageUrl;
                    }
                }
            }
            //skuMap 的键形如 黑色&gt;M，依次是各销售属性的值
            entity.skuList = new List<CatchSku>();
            foreach (KeyValuePair<string, SkuMap> sku in item.SkuMap ?? new Dictionary<string, SkuMap>())
            {
                string[] values = sku.Key.Replace("&gt;", ">").Split('>');
                List<string> specs = new List<string>();
                for (int i = 0; i < values.Length && i < skuProps.Count; i++)
                {
                    specs.Add(skuProps[i].prop + ":" + values[i]);
                }
                decimal price = DataConvert.ToDecimal(sku.Value.DiscountPrice);
                entity.skuList.Add(new CatchSku { specs = string.Join(";", specs), price = price > 0 ? price : DataConvert.ToDecimal(sku.Value.Price),
                    num = DataConvert.ToInt(sku.Value.CanBookCount) });
            }
            return entity;
        }
    }
}
