using System.Collections.Generic;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Holds one product gathered for listing, with its images, SKUs, properties and price.
    /// </summary>
    public class CatchEntity
    {
        public string goodsName{get;set;}
        public string goodsContent{get;set;}
        public IList<string> goodsContentImgList { get; set; }
        public IList<string> imgList{get;set;}
        public decimal price{get;set;}
        /// <summary>
        /// Each key holds a list of values; PropertyPicDic below maps a single string to a single
        /// string.
        /// </summary>
        public Dictionary<string, List<string>> SkuPropertyDic { get; set; }
        public Dictionary<string, string> PropertyPicDic { get; set; }
        public string onlinekey{get;set;}
        public IList<CatchSku> skuList{get;set;}
        public string outerId{get;set;}
        public bool isChangePrice { get; set; }
        public IList<Prop> propList { get; set; }
        /// <summary>
        /// Kept as a string; callers must parse it before using it as a fee.
        /// </summary>
        public string PostFee { get; set; }
        public long Num { get; set; }
    }
    public class Prop
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
    /// <summary>
    /// One SKU of the product.
    /// </summary>
    public class CatchSku
    {
        public string specs { get; set; }
        public int num { get; set; }
        public decimal price { get; set; }
        public string skuOuterId { get; set; }
        public string Img { get; set; }
    }
}
