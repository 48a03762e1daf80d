using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Binds one entry of the "data" array in the goods response. Each JsonProperty name must match
    /// the response key exactly. With default Newtonsoft settings, a renamed or missing key leaves
    /// the property at its default rather than failing deserialization.
    /// </summary>
    public class ItemGet2DataItem
    {
        private string _goodsId;

        private string _goodsName;

        private string _shortName;

        private string _thumbUrl;

        private string _hdThumbUrl;

        private string _imageUrl;

        /// <summary>
        /// The int fields read 0 when their key is absent, so a missing value cannot be told apart
        /// from a real zero. For example, a missing sales count reaches GoodInfo.sales as the text
        /// "0".
        /// </summary>
        private int _isApp;

        private int _eventType;

        private int _goodsType;

        private int _customerNum;

        private int _sales;

        /// <summary>
        /// Prices stay as strings and are copied verbatim into GoodInfo, with price going to
        /// min_group_price and normal_price to min_normal_price. Nothing here parses them or
        /// converts their units, so their format is whatever the response sends.
        /// </summary>
        private string _price;

        private string _normalPrice;

        private string _marketPrice;

        private string _minOnSaleGroupPrice;

        private string _mallId;

        /// <summary>
        /// Nested object that is null when the key is absent, so check it before reading its
        /// members.
        /// </summary>
        private P_rec _pRec;

        private string _salesTip;

        private string _linkUrl;

        private string _hdUrl;

        private int _quantity;

        private string _whiteThumbUrl;

        /// <summary>
        /// visible and rec_visible are kept as text, so compare them as strings, not as booleans.
        /// </summary>
        private string _visible;

        private string _id;

        private string _recVisible;

        /// <summary>
        /// goods_id is the match key. ItemGet2Request compares it to the requested id with ordinal
        /// string equality, so any difference in case or whitespace means no match.
        /// </summary>
        [JsonProperty("goods_id")]
        public string goods_id
        {
            get
            {
                return _goodsId;
            }
            set
            {
                _goodsId = value;
            }
        }

        [JsonProperty("goods_name")]
        public string goods_name
        {
            get
            {
                return _goodsName;
            }
            set
            {
                _goodsName = value;
            }
        }

        [JsonProperty("short_name")]
        public string short_name
        {
            get
            {
                return _shortName;
            }
            set
            {
                _shortName = value;
            }
        }

        /// <summary>
        /// thumb_url, hd_thumb_url and hd_url, tried in that order, are the only sources scanned
        /// for a pre-sale date.
        /// </summary>
        [JsonProperty("thumb_url")]
        public string thumb_url
        {
            get
            {
                return _thumbUrl;
            }
            set
            {
                _thumbUrl = value;
            }
        }

        [JsonProperty("hd_thumb_url")]
        public string hd_thumb_url
        {
            get
            {
                return _hdThumbUrl;
            }
            set
            {
                _hdThumbUrl = value;
            }
        }

        [JsonProperty("image_url")]
        public string image_url
        {
            get
            {
                return _imageUrl;
            }
            set
            {
                _imageUrl = value;
            }
        }

        [JsonProperty("is_app")]
        public int is_app
        {
            get
            {
                return _isApp;
            }
            set
            {
                _isApp = value;
            }
        }

        [JsonProperty("event_type")]
        public int event_type
        {
            get
            {
                return _eventType;
            }
            set
            {
                _eventType = value;
            }
        }

        [JsonProperty("goods_type")]
        public int goods_type
        {
            get
            {
                return _goodsType;
            }
            set
            {
                _goodsType = value;
            }
        }

        [JsonProperty("customer_num")]
        public int customer_num
        {
            get
            {
                return _customerNum;
            }
            set
            {
                _customerNum = value;
            }
        }

        [JsonProperty("sales")]
        public int sales
        {
            get
            {
                return _sales;
            }
            set
            {
                _sales = value;
            }
        }

        [JsonProperty("price")]
        public string price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

        [JsonProperty("normal_price")]
        public string normal_price
        {
            get
            {
                return _normalPrice;
            }
            set
            {
                _normalPrice = value;
            }
        }

        [JsonProperty("market_price")]
        public string market_price
        {
            get
            {
                return _marketPrice;
            }
            set
            {
                _marketPrice = value;
            }
        }

        [JsonProperty("min_on_sale_group_price")]
        public string min_on_sale_group_price
        {
            get
            {
                return _minOnSaleGroupPrice;
            }
            set
            {
                _minOnSaleGroupPrice = value;
            }
        }

        [JsonProperty("mall_id")]
        public string mall_id
        {
            get
            {
                return _mallId;
            }
            set
            {
                _mallId = value;
            }
        }

        [JsonProperty("p_rec")]
        public P_rec p_rec
        {
            get
            {
                return _pRec;
            }
            set
            {
                _pRec = value;
            }
        }

        [JsonProperty("sales_tip")]
        public string sales_tip
        {
            get
            {
                return _salesTip;
            }
            set
            {
                _salesTip = value;
            }
        }

        [JsonProperty("link_url")]
        public string link_url
        {
            get
            {
                return _linkUrl;
            }
            set
            {
                _linkUrl = value;
            }
        }

        [JsonProperty("hd_url")]
        public string hd_url
        {
            get
            {
                return _hdUrl;
            }
            set
            {
                _hdUrl = value;
            }
        }

        [JsonProperty("quantity")]
        public int quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                _quantity = value;
            }
        }

        [JsonProperty("white_thumb_url")]
        public string white_thumb_url
        {
            get
            {
                return _whiteThumbUrl;
            }
            set
            {
                _whiteThumbUrl = value;
            }
        }

        [JsonProperty("visible")]
        public string visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }

        [JsonProperty("id")]
        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [JsonProperty("rec_visible")]
        public string rec_visible
        {
            get
            {
                return _recVisible;
            }
            set
            {
                _recVisible = value;
            }
        }
    }
}
