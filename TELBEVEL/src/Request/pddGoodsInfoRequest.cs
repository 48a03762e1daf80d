using TELBEVEL.Response;

namespace TELBEVEL.Request
{
    /// <summary>
    /// 商品新增（pdd.goods.add）与商品信息更新（pdd.goods.information.update）共有的商品字段
    /// </summary>
    public abstract class pddGoodsInfoRequest<T> : PDDRequest<T> where T : PDDResponse
    {
        public string goods_name { get; set; }

        public string goods_type { get; set; }

        public string goods_desc { get; set; }

        public string cat_id { get; set; }

        public string country_id { get; set; }

        public string customs { get; set; }

        public string is_customs { get; set; }

        public string is_folt { get; set; }

        public string is_pre_sale { get; set; }

        public string pre_sale_time { get; set; }

        public string is_refundable { get; set; }

        public string second_hand { get; set; }

        public string shipment_limit_second { get; set; }

        public string cost_template_id { get; set; }

        public string customer_num { get; set; }

        public string buy_limit { get; set; }

        public string order_limit { get; set; }

        public string market_price { get; set; }

        public string outer_goods_id { get; set; }

        public string tiny_name { get; set; }

        public string warehouse { get; set; }

        public string warm_tips { get; set; }

        public string thumb_url { get; set; }

        public string hd_thumb_url { get; set; }

        public string image_url { get; set; }

        public string carousel_gallery { get; set; }

        public string detail_gallery { get; set; }

        public string carousel_video { get; set; }

        public string skus_list { get; set; }

        protected override void AddParameters(PDDDictionary parameters)
        {
            parameters.Add("goods_name", goods_name);
            parameters.Add("goods_type", goods_type);
            parameters.Add("goods_desc", goods_desc);
            parameters.Add("cat_id", cat_id);
            parameters.Add("country_id", country_id);
            parameters.Add("customs", customs);
            parameters.Add("is_customs", is_customs);
            parameters.Add("is_folt", is_folt);
            parameters.Add("is_pre_sale", is_pre_sale);
            parameters.Add("pre_sale_time", pre_sale_time);
            parameters.Add("is_refundable", is_refundable);
            parameters.Add("second_hand", second_hand);
            parameters.Add("shipment_limit_second", shipment_limit_second);
            parameters.Add("cost_template_id", cost_template_id);
            parameters.Add("customer_num", customer_num);
            parameters.Add("buy_limit", buy_limit);
            parameters.Add("order_limit", order_limit);
            parameters.Add("market_price", market_price);
            parameters.Add("outer_goods_id", outer_goods_id);
            parameters.Add("tiny_name", tiny_name);
            parameters.Add("warehouse", warehouse);
            parameters.Add("warm_tips", warm_tips);
            parameters.Add("thumb_url", thumb_url);
            parameters.Add("hd_thumb_url", hd_thumb_url);
            parameters.Add("image_url", image_url);
            parameters.Add("carousel_gallery", carousel_gallery);
            parameters.Add("detail_gallery", detail_gallery);
            parameters.Add("carousel_video", carousel_video);
            parameters.Add("sku_list", skus_list);
        }
    }
}
