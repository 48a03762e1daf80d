using System.Collections.Generic;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取拼多多商品：地址里的 goods_id（或 goods/后的编号），商品页的数据转成通用模型
    /// </summary>
    public class SavePDDPresenter : SaveCatchPresenter, ISavePDDPresenter
    {
        public SavePDDPresenter(ISaveEntityPresenter saveEntityPresenter)
            : base(saveEntityPresenter)
        {
        }

        protected override CatchEntity Catch(string url)
        {
            string goodid = "";
            if (url.IndexOf("goods_id=") >= 0)
            {
                goodid = url.Substring(url.IndexOf("goods_id=") + 9);
                if (goodid.IndexOf("&") >= 0)
                {
                    goodid = goodid.Substring(0, goodid.IndexOf("&"));
                }
            }
            else if (url.IndexOf("goods/") >= 0)
            {
                goodid = url.Substring(url.IndexOf("goods/") + 6);
                if (goodid.IndexOf("/") >= 0)
                {
                    goodid = goodid.Substring(0, goodid.IndexOf("/"));
                }
            }
            goodid = goodid.Replace("%20", "").Trim();
            if (DataConvert.ToLong(goodid) <= 0)
            {
                return null;
            }
            GetPddItemFromUrlResponse response = new CatchPDD().GetPDDEntity(goodid);
            if (response == null || response.goodInfo == null)
            {
                return null;
            }
            PDDGood good = response.goodInfo;
            CatchEntity entity = new CatchEntity();
            entity.onlinekey = goodid;
            entity.goodsName = good.goods_name;
            entity.price = DataConvert.ToDecimal(good.market_price);
            entity.imgList = good.topGallery;
            entity.goodsContent = good.goods_desc;
            entity.goodsContentImgList = new List<string>();
            foreach (detailGalleryEntity detail in good.detailGallery ?? new List<detailGalleryEntity>())
            {
                entity.goodsContentImgList.Add(detail.url);
            }
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = new List<CatchSku>();
            foreach (pddSku sku in good.skus ?? new List<pddSku>())
            {
                List<string> specs = new List<string>();
                foreach (PDDSpec spec in sku.specList ?? new List<PDDSpec>())
                {
                    if (!entity.SkuPropertyDic.ContainsKey(spec.spec_key))
                    {
                        entity.SkuPropertyDic[spec.spec_key] = new List<string>();
                    }
                    if (!entity.SkuPropertyDic[spec.spec_key].Contains(spec.spec_value))
                    {
                        entity.SkuPropertyDic[spec.spec_key].Add(spec.spec_value);
                    }
                    specs.Add(spec.spec_key + ":" + spec.spec_value);
                }
                entity.skuList.Add(new CatchSku { specs = string.Join(";", specs), price = DataConvert.ToDecimal(sku.normal_price),
                    num = DataConvert.ToInt(sku.quantity), skuOuterId = sku.skuID, Img = sku.thumb_url });
            }
            return entity;
        }
    }
}
