namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// Plain data holder with no validation: every string property accepts null or any text, and
    /// the int properties read 0 until set.
    /// </summary>
    public class PDDCommonProperty
    {
        /// <summary>
        /// shopId and fromshopId are independent values; nothing here keeps them equal or distinct.
        /// </summary>
        public int shopId { get; set; }
        public string cat_id { get; set; }
        public string goods_type { get; set; }
        public string shipment_limit_second { get; set; }
        public string allowed_region { get; set; }
        /// <summary>
        /// Yes/no style flags here and below are kept as strings, not bool, so any text is stored
        /// as given and nothing restricts the values.
        /// </summary>
        public string is_refundable { get; set; }
        public string is_pre_sale { get; set; }
        public string is_folt { get; set; }
        public string second_hand { get; set; }
        public string category_name { get; set; }
        public string category_name2 { get; set; }
        public string category_name3 { get; set; }
        public int customer_num { get; set; }
        public bool isnewlunbo { get; set; }
        /// <summary>
        /// 模板id
        /// </summary>
        public string templateid { get; set; }

        public string catId2 { get; set; }
        /// <summary>
        /// 面料
        /// </summary>
        public string fabric { get; set; }
        /// <summary>
        /// 面料成分
        /// </summary>
        public string fabric_content { get; set; }
        /// <summary>
        /// 水果分级-重量
        /// </summary>
        public string weight { get; set; }

        /// <summary>
        /// 预售时间
        /// </summary>
        public string Pre_sale_time { get; set; }

        /// <summary>
        /// 国家（进口水果）
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 国家（id）
        /// </summary>
        public string Country_id { get; set; }
        /// <summary>
        /// 仓库列表
        /// </summary>
        public string Warehouse { get; set; }

        /// <summary>
        /// 数据源店铺id
        /// </summary>
        public int fromshopId { get; set; }

        public string quanguolianbao { get; set; }
      /// <summary>
      /// 是否智能切换排序
      /// </summary>
      public bool isSmartChangeSort { get; set; }
      public string OriginCountryId { get; set; }
      public string exportPath { get; set; }

      /// <summary>
      /// 学区版or非学区版
      /// </summary>
      public string edition { get; set; }
      /// <summary>
      /// 配送类型
      /// </summary>
      public string DeliveryType { get; set; }
      /// <summary>
      /// 坏果包赔
      /// </summary>
      public string BadFruitClaim { get; set; }

      
    }
}
