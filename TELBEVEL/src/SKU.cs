using System.Web;
using System.Collections.Generic;

namespace TELBEVEL
{
    /// <summary>
    /// The prices and limits are ints, while quantity_delta and weight are strings. The is_onsale
    /// setter accepts any int, not only 0 or 1. The spec list stays null until it is assigned.
    /// </summary>
    public class SKU
    {
        ///<summary>
        /// sku id
        ///</summary>
        public int id { get; set; }
        
        /// <summary>
        /// sku是否参与活动0：不参与，1：参与
        /// </summary>
        public int is_onsale { get; set; }
          
        /// <summary>
        /// 限购数量
        /// </summary>
        public int limit_quantity { get; set; }
          
        /// <summary>
        /// 变化数量
        /// </summary>
        public string quantity_delta { get; set; }
          
        /// <summary>
        /// sku缩略图
        /// </summary>
        public string thumb_url { get; set; }
          
        /// <summary>
        /// 成团价格
        /// </summary>
        public int multi_price { get; set; }
          
        /// <summary>
        /// 日常价
        /// </summary>
        public int price { get; set; }
        
        ///<summary>
        /// 规格信息
        ///</summary>
        public IList<Spec> spec { get; set; }
        
        ///<summary>
        /// 商家自定义sku编码
        ///</summary>
        public string out_sku_sn { get; set; }
        
        /// <summary>
        /// 重量
        /// </summary>
        public string weight { get; set; }
          
    }
}
