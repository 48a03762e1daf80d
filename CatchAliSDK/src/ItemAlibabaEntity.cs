using System.Collections.Generic;

namespace CatchAliSDK
{
    /// <summary>
    /// 1688商品：手机页 wingxViewData 或电脑页 iDetailConfig 的数据
    /// </summary>
    public class ItemAlibabaEntity
    {
        public string Subject { get; set; }
        public string Price { get; set; }
        public string PriceUnit { get; set; }
        public string PriceDisplay { get; set; }
        public List<PriceRange> PriceRanges { get; set; }
        public string DetailUrl { get; set; }
        public string SpContent { get; set; }
        public IList<string> imgList { get; set; }
        public List<ImageList> ImageList { get; set; }
        public List<ProductFeatureList> ProductFeatureList { get; set; }
        public List<SkuProp> SkuProps { get; set; }
        public Dictionary<string, SkuMap> SkuMap { get; set; }
        public string CanBookedAmount { get; set; }
        public string SaledCount { get; set; }
        public string IsSupportMix { get; set; }
        public string IsOfferSupportOnlineTrade { get; set; }
        public string IsProcessing { get; set; }
        public string RateAverageStarLevel { get; set; }
        public List<FreightCost> freightCost { get; set; }
    }

    /// <summary>
    /// 运费
    /// </summary>
    public class FreightCost
    {
        public string totalCost { get; set; }
    }

    /// <summary>
    /// 电脑页的 iDetailData
    /// </summary>
    public class ItemAlibabaDetailData
    {
        public ItemAlibabaSku sku { get; set; }
    }

    public class ItemAlibabaSku
    {
        public string canBookCount { get; set; }
        public string saleCount { get; set; }
        public string price { get; set; }
        public List<SkuProp> skuProps { get; set; }
        public Dictionary<string, SkuMap> skuMap { get; set; }
    }

    public class PriceRange
    {
        public string Price { get; set; }
    }

    public class ImageList
    {
        public string OriginalImageURI { get; set; }
    }

    public class ProductFeatureList
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// 销售属性（如颜色）及其取值
    /// </summary>
    public class SkuProp
    {
        public string prop { get; set; }
        public List<SkuPropValue> Value { get; set; }
    }

    public class SkuPropValue
    {
        public string Name { get; set; }
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// 一个销售属性组合（键形如 黑色&gt;M）的价格和可订数量
    /// </summary>
    public class SkuMap
    {
        public string Price { get; set; }
        public string DiscountPrice { get; set; }
        public string CanBookCount { get; set; }
    }

    public class sellPro
    {
        public string Sellproinfos { get; set; }
        public decimal Price { get; set; }
        public int Nums { get; set; }
    }
}
