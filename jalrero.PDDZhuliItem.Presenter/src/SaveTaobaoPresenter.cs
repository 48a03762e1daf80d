using System.Collections.Generic;
using System.Text.RegularExpressions;
using CatchTaobaoSDK.JsonEntity;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using Prop = jalrero.PDDZhuliItem.DbEntity.Prop;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取淘宝、天猫商品：商品库（SSItemUtil）的详情数据转成通用模型
    /// </summary>
    public class SaveTaobaoPresenter : SaveCatchPresenter, ISaveTaobaoPresenter
    {
        public SaveTaobaoPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            string price = "";
            long num = 0;
            string desc = "";
            IList<ItemTaobaoEntity> items = SSItemUtil.getItemGetListFromSSItem(url, ref price, ref num, ref desc);
            if (items == null || items.Count == 0)
            {
                return null;
            }
            ItemTaobaoEntity item = items[0];
            CatchEntity entity = new CatchEntity();
            entity.goodsName = item.Data.ItemInfoModel.Title;
            entity.price = DataConvert.ToDecimal(price);
            entity.Num = num;
            entity.PostFee = item.Data.ItemInfoModel.PostFee;
            entity.imgList = item.Data.ItemInfoModel.picsPath;
            entity.goodsContent = desc;
            entity.goodsContentImgList = new List<string>();
            foreach (Match m in Regex.Matches(desc ?? "", "(?<=src=\")[^\"]+"))
            {
                entity.goodsContentImgList.Add(m.Value);
            }
            entity.propList = new List<Prop>();
            foreach (CatchTaobaoSDK.JsonEntity.Prop prop in item.Data.Props ?? new List<CatchTaobaoSDK.JsonEntity.Prop>())
            {
                entity.propList.Add(new Prop { Name = prop.Name, Value = prop.Value });
            }
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            foreach (SkuPropMobile skuProp in item.Data.SkuModel.SkuProps)
            {
                entity.SkuPropertyDic[skuProp.PropName] = new List<string>();
                foreach (Value value in skuProp.Values)
                {
                    entity.SkuPropertyDic[skuProp.PropName].Add(value.Name);
                    if (!string.IsNullOrEmpty(value.ImgUrl))
                    {
                        entity.PropertyPicDic[value.Name] = value.ImgUrl;
                    }
                }
            }
            //PropertiesName 形如 1627207:28341:颜色:黑色;20509:28314:尺码:S
            entity.skuList = new List<CatchSku>();
            foreach (Top.Api.Domain.Sku sku in item.SkuList ?? new List<Top.Api.Domain.Sku>())
            {
                List<string> specs = new List<string>();
                foreach (string name in sku.PropertiesName.Split(';'))
                {
                    string[] parts = name.Split(':');
                    if (parts.Length == 4)
                    {
                        specs.Add(parts[2] + ":" + parts[3]);
                    }
                }
                decimal skuPrice = DataConvert.ToDecimal(sku.Price);
                entity.skuList.Add(new CatchSku { specs = string.Join(";", specs), price = skuPrice > 0 ? skuPrice : entity.price,
                    num = (int)sku.Quantity, skuOuterId = DataConvert.ToString(sku.SkuId) });
            }
            return entity;
        }
    }
}
