using System.Collections.Generic;

namespace TELBEVEL
{
    /// <summary>
    /// Data shape for a ranking response, filled by Newtonsoft.Json. Members missing from the JSON
    /// keep their defaults: 0 for the ints and null for the string, list and group references.
    /// </summary>
    public class GetGoodsActivity99RankingResponse
    {
        /// <summary>
        /// This is the only property here without a JsonProperty attribute, so Newtonsoft.Json maps
        /// it by its C# name, and renaming it changes the JSON key it reads and writes.
        /// </summary>
        public string Body
        {
            get
            {
                return this.Body_data;
            }
            set
            {
                this.Body_data = value;
            }
        }
        /// <summary>
        /// The attribute fixes the JSON key, so the C# name can change without breaking the
        /// mapping. A JSON null here throws on deserialization because int is not nullable.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("server_time")]
        public int server_time
        {
            get
            {
                return this.server_time_data;
            }
            set
            {
                this.server_time_data = value;
            }
        }
        /// <summary>
        /// Stays null when the key is absent, so callers should check before iterating. An empty
        /// JSON array gives an empty list.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("goods_list")]
        public List<GetGoodsActivity99RankingResponse_Goods_listItem> goods_list
        {
            get
            {
                return this.goods_list_data;
            }
            set
            {
                this.goods_list_data = value;
            }
        }
        /// <summary>
        /// This is read separately from goods_list. Nothing here keeps it equal to
        /// goods_list.Count.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("size")]
        public int size
        {
            get
            {
                return this.size_data;
            }
            set
            {
                this.size_data = value;
            }
        }
        private string Body_data;
        private int server_time_data;
        private List<GetGoodsActivity99RankingResponse_Goods_listItem> goods_list_data;
        private int size_data;
    }
    /// <summary>
    /// One entry of goods_list. Every int member throws on a JSON null and on a number outside the
    /// Int32 range.
    /// </summary>
    public class GetGoodsActivity99RankingResponse_Goods_listItem
    {
        /// <summary>
        /// This is the only long here, so ids beyond Int32.MaxValue (2147483647) still deserialize.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("goods_id")]
        public long goods_id
        {
            get
            {
                return this.goods_id_data;
            }
            set
            {
                this.goods_id_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("goods_name")]
        public string goods_name
        {
            get
            {
                return this.goods_name_data;
            }
            set
            {
                this.goods_name_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("short_name")]
        public string short_name
        {
            get
            {
                return this.short_name_data;
            }
            set
            {
                this.short_name_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("thumb_url")]
        public string thumb_url
        {
            get
            {
                return this.thumb_url_data;
            }
            set
            {
                this.thumb_url_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("hd_thumb_url")]
        public string hd_thumb_url
        {
            get
            {
                return this.hd_thumb_url_data;
            }
            set
            {
                this.hd_thumb_url_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("hd_thumb_wm")]
        public string hd_thumb_wm
        {
            get
            {
                return this.hd_thumb_wm_data;
            }
            set
            {
                this.hd_thumb_wm_data = value;
            }
        }
        /// <summary>
        /// is_app, is_onsale and has_mall_coupon are ints rather than bools. A JSON true or false
        /// may not convert to them, so they expect numbers.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("is_app")]
        public int is_app
        {
            get
            {
                return this.is_app_data;
            }
            set
            {
                this.is_app_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("event_type")]
        public int event_type
        {
            get
            {
                return this.event_type_data;
            }
            set
            {
                this.event_type_data = value;
            }
        }
        /// <summary>
        /// This is a nested object that is null when the key is missing or the value is null, so
        /// check it before reading price or customer_num.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("group")]
        public GetGoodsActivity99RankingResponse_Group group
        {
            get
            {
                return this.group_data;
            }
            set
            {
                this.group_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("sales")]
        public int sales
        {
            get
            {
                return this.sales_data;
            }
            set
            {
                this.sales_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("cnt")]
        public int cnt
        {
            get
            {
                return this.cnt_data;
            }
            set
            {
                this.cnt_data = value;
            }
        }
        /// <summary>
        /// Prices are whole ints with no scaling applied here. Any unit conversion has to happen
        /// where they are used.
        /// </summary>
        [global::Newtonsoft.Json.JsonPropertyAttribute("market_price")]
        public int market_price
        {
            get
            {
                return this.market_price_data;
            }
            set
            {
                this.market_price_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("normal_price")]
        public int normal_price
        {
            get
            {
                return this.normal_price_data;
            }
            set
            {
                this.normal_price_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("country")]
        public string country
        {
            get
            {
                return this.country_data;
            }
            set
            {
                this.country_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("is_onsale")]
        public int is_onsale
        {
            get
            {
                return this.is_onsale_data;
            }
            set
            {
                this.is_onsale_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("quantity")]
        public int quantity
        {
            get
            {
                return this.quantity_data;
            }
            set
            {
                this.quantity_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("has_mall_coupon")]
        public int has_mall_coupon
        {
            get
            {
                return this.has_mall_coupon_data;
            }
            set
            {
                this.has_mall_coupon_data = value;
            }
        }
        private long goods_id_data;
        private string goods_name_data;
        private string short_name_data;
        private string thumb_url_data;
        private string hd_thumb_url_data;
        private string hd_thumb_wm_data;
        private int is_app_data;
        private int event_type_data;
        private GetGoodsActivity99RankingResponse_Group group_data;
        private int sales_data;
        private int cnt_data;
        private int market_price_data;
        private int normal_price_data;
        private string country_data;
        private int is_onsale_data;
        private int quantity_data;
        private int has_mall_coupon_data;
    }
    /// <summary>
    /// This is the nested group object of a goods item. Both of its fields default to 0 when they
    /// are absent.
    /// </summary>
    public class GetGoodsActivity99RankingResponse_Group
    {
        [global::Newtonsoft.Json.JsonPropertyAttribute("price")]
        public int price
        {
            get
            {
                return this.price_data;
            }
            set
            {
                this.price_data = value;
            }
        }
        [global::Newtonsoft.Json.JsonPropertyAttribute("customer_num")]
        public int customer_num
        {
            get
            {
                return this.customer_num_data;
            }
            set
            {
                this.customer_num_data = value;
            }
        }
        private int price_data;
        private int customer_num_data;
    }
}
