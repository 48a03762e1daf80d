using System.Collections.Generic;
using Sku = Top.Api.Domain.Sku;

namespace CatchTaobaoSDK.JsonEntity
{
    /// <summary>
    /// 淘宝宝贝详情（手机 wdetail 接口返回的 json）
    /// </summary>
    public class ItemTaobaoEntity
    {
        /// <summary>
        /// 接口返回的原文
        /// </summary>
        public string Body { get; set; }

        public Data Data { get; set; }

        /// <summary>
        /// 解析出的 sku（价格、库存）
        /// </summary>
        public List<Sku> SkuList { get; set; }
    }

    public class Data
    {
        public ItemInfoModel ItemInfoModel { get; set; }
        public DescInfo DescInfo { get; set; }
        public SkuModel SkuModel { get; set; }
        public List<Prop> Props { get; set; }
        public List<ApiStack> ApiStack { get; set; }
        public Extras Extras { get; set; }
    }

    public class ItemInfoModel
    {
        public string ItemId { get; set; }
        public string Title { get; set; }
        public string CategoryId { get; set; }
        public string ItemUrl { get; set; }
        public string PostFee { get; set; }
        public List<string> picsPath { get; set; }
    }

    public class DescInfo
    {
        public string PcDescUrl { get; set; }
    }

    public class SkuModel
    {
        public List<SkuPropMobile> SkuProps { get; set; }
    }

    public class SkuPropMobile
    {
        public string PropId { get; set; }
        public string PropName { get; set; }
        public List<Value> Values { get; set; }
    }

    public class Value
    {
        public int ValueId { get; set; }
        public string Name { get; set; }
        public string ImgUrl { get; set; }
    }

    public class Prop
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ApiStack
    {
        public string Value { get; set; }
    }

    public class Extras
    {
        public string DefDyn { get; set; }
    }

    /// <summary>
    /// sku 促销价（skuCore.sku2info）
    /// </summary>
    public class ItemTaobaoSkuCore
    {
        public Dictionary<string, Sku2Info> sku2Info { get; set; }
    }

    public class Sku2Info
    {
        public SkuCorePrice price { get; set; }
        public string quantity { get; set; }
    }

    public class SkuCorePrice
    {
        public string priceText { get; set; }
        public string priceMoney { get; set; }
        public string priceTitle { get; set; }
    }

    public class Sku2Info_T
    {
        public Price price { get; set; }
        public string quantity { get; set; }
    }

    public class Price
    {
        public string priceText { get; set; }
    }

    /// <summary>
    /// 一个 sku 的价格单元与库存
    /// </summary>
    public class PriceUnitsEntity
    {
        public List<PriceUnit> PriceUnits { get; set; }
        public string Quantity { get; set; }
    }

    public class PriceUnit
    {
        public string Price { get; set; }
    }

    /// <summary>
    /// 代理接口的返回
    /// </summary>
    public class ProxyJson
    {
        public int code { get; set; }
        public string data { get; set; }
    }
}
