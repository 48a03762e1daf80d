using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;
using jalrero.PDDZhuliItem.Common;
using jalrero.PDDZhuliItem.DbEntity;
using jalrero.PDDZhuliItem.IPresenter;
using jalrero.PDDZhuliItem.IService;

namespace jalrero.PDDZhuliItem.Presenter
{
    /// <summary>
    /// 抓取的商品存入商品表：商品（带上传的公共属性）、主图与详情图（下载到 downloadPic 下的商品目录）、SKU、规格、属性
    /// </summary>
    public class SaveEntityPresenter : ISaveEntityPresenter
    {
        private IOrderListService _orderListService;

        public SaveEntityPresenter(IOrderListService orderListService)
        {
            this._orderListService = orderListService;
        }

        public Sp_pddItem SaveEntity(CatchEntity entity, string catchUrl, PDDCommonProperty common)
        {
            string picPath = Path.Combine(AppConfig.CurrentDomainDirectory, "downloadPic", DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(1000, 9999));
            Directory.CreateDirectory(picPath);
            IList<CatchSku> skus = entity.skuList ?? new List<CatchSku>();
            if (skus.Count == 0)
            {
                skus = new List<CatchSku> { new CatchSku { specs = "", price = entity.price, num = (int)entity.Num } };
            }
            decimal marketPrice = entity.price;
            foreach (CatchSku sku in skus)
            {
                marketPrice = Math.Max(marketPrice, sku.price);
            }

            Sp_pddItem item = new Sp_pddItem();
            item.Goods_name = entity.goodsName;
            item.Goods_desc = Regex.Replace(entity.goodsContent ?? "", "<[^>]*>", "").Trim();
            if (string.IsNullOrEmpty(item.Goods_desc))
            {
                item.Goods_desc = entity.goodsName;
            }
            item.Market_price = DataConvert.ToString(marketPrice);
            item.CatchUrl = catchUrl;
            item.picPath = picPath;
            item.out_goods_sn = entity.outerId;
            item.PostFee = entity.PostFee;
            item.fromItemKey = entity.onlinekey;
            item.fromItemName = entity.goodsName;
            item.Upload_state = 0;
            item.ShopId = common.shopId;
            item.Cat_id = common.cat_id;
            item.Goods_type = common.goods_type;
            item.Shipment_limit_second = common.shipment_limit_second;
            item.Allowed_region = common.allowed_region;
            item.Is_refundable = common.is_refundable;
            item.Is_pre_sale = common.is_pre_sale;
            item.Pre_sale_time = common.Pre_sale_time;
            item.Is_folt = common.is_folt;
            item.SecondHand = common.second_hand;
            item.Category_name = common.category_name;
            item.Category_name2 = common.category_name2;
            item.Category_name3 = common.category_name3;
            item.Customer_num = DataConvert.ToString(common.customer_num);
            item.IsNewLunbo = common.isnewlunbo;
            item.templateid = common.templateid;
            item.fabric = common.fabric;
            item.fabric_content = common.fabric_content;
            item.weight = common.weight;
            item.Country = common.Country;
            item.Country_id = common.Country_id;
            item.Warehouse = common.Warehouse;
            item.quan_guo_lian_bao = common.quanguolianbao;
            item.OriginCountryId = common.OriginCountryId;
            item.Edition = common.edition;
            item.DeliveryType = common.DeliveryType;
            item.BadFruitClaim = common.BadFruitClaim;

            List<Sp_img> imgList = new List<Sp_img>();
            AddImgs(imgList, entity.imgList, "1", picPath);
            AddImgs(imgList, entity.goodsContentImgList, "2", picPath);
            if (imgList.Count > 0)
            {
                item.Image_url = item.Thumb_url = item.Hd_thumb_url = imgList[0].Url;
            }
            item = _orderListService.InsertOrUpdateSpItem(item);
            foreach (Sp_img img in imgList)
            {
                img.Itemid = item.Id;
            }
            _orderListService.InsertImgList(imgList);

            Dictionary<string, string> picDic = entity.PropertyPicDic ?? new Dictionary<string, string>();
            List<Sp_sku> skuList = new List<Sp_sku>();
            foreach (CatchSku sku in skus)
            {
                string img = sku.Img;
                foreach (string spec in (sku.specs ?? "").Split(';'))
                {
                    string value = spec.Substring(spec.IndexOf(':') + 1);
                    if (string.IsNullOrEmpty(img) && picDic.ContainsKey(value))
                    {
                        img = picDic[value];
                    }
                }
                string price = DataConvert.ToString(sku.price);
                skuList.Add(new Sp_sku { Itemid = item.Id, Spec = sku.specs, Price = price, Multi_price = price, OldPrice = price,
                    Quantity_delta = DataConvert.ToString(sku.num), FromSkuNum = sku.num, FromSkuName = sku.specs,
                    out_sku_sn = sku.skuOuterId, Thumb_url = DownloadPic(img, picPath) });
            }
            _orderListService.InsertSkuList(skuList);

            int groupId = 0;
            foreach (KeyValuePair<string, List<string>> prop in entity.SkuPropertyDic ?? new Dictionary<string, List<string>>())
            {
                groupId++;
                foreach (string value in prop.Value)
                {
                    _orderListService.InsertOrUpdateSpSpec(new Sp_Props { ItemId = item.Id, GroupId = DataConvert.ToString(groupId), GroupName = prop.Key,
                        PropName = prop.Key, PropVaule = value, SkuImg = picDic.ContainsKey(value) ? picDic[value] : "" });
                }
            }

            //来源的属性还未对应拼多多的属性模板（template_pid 为 0）
            List<Sp_property> propertyList = new List<Sp_property>();
            foreach (Prop prop in entity.propList ?? new List<Prop>())
            {
                propertyList.Add(new Sp_property { Itemid = item.Id, Template_pid = "0", Name_alias = prop.Name, Value = prop.Value });
            }
            _orderListService.InsertPropertyList(propertyList);
            return item;
        }

        private static void AddImgs(List<Sp_img> imgList, IList<string> urls, string type, string picPath)
        {
            int priority = 0;
            foreach (string url in urls ?? new List<string>())
            {
                string file = DownloadPic(url, picPath);
                if (!string.IsNullOrEmpty(file))
                {
                    imgList.Add(new Sp_img { Url = file, Type = type, Priority = ++priority });
                }
            }
        }

        /// <summary>
        /// 下载图片到商品目录，返回本地路径；失败时返回空
        /// </summary>
        private static string DownloadPic(string url, string picPath)
        {
            if (string.IsNullOrEmpty(url))
            {
                return "";
            }
            if (url.StartsWith("//"))
            {
                url = "http:" + url;
            }
            string file = Path.Combine(picPath, Guid.NewGuid().ToString("N") + ".jpg");
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(UrlUtil.SiteUrl(url), file);
                }
                return file;
            }
            catch (Exception ex)
            {
                Log.WriteLog("下载图片" + url + "失败", ex);
                return "";
            }
        }
    }
}
