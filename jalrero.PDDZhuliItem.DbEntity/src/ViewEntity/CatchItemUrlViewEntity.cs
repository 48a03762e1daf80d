namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    public class CatchItemUrlViewEntity
    {
        public string ItemName { get; set; }

        public string ItemShop { get; set; }

        public string ItemPrice { get; set; }

        public string ItemSaleNum { get; set; }

        public string ItemUrl { get; set; }

        public string ItemNormalPrice { get; set; }

        /// <summary>
        /// The prices above are text, while the coupon and earning figures below are decimal, so
        /// mixing them needs parsing first.
        /// </summary>
        public string MarketPrice { get; set; }

        //优惠券的减价金额
        public decimal colCouponDiscount { get; set; }
        //优惠券的减面
        public  int colCouponRemainQuantity { get; set; }
        public decimal colEarn { get; set; }
        public decimal colPercent { get; set; }
    }
}
