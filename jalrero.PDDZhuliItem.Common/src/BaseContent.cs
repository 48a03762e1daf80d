using System.Collections.Generic;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 微店详情内容
    /// </summary>
    public class BaseContent
    {
        /// <summary>
        /// Each level of the chain result, default_model and item_info is null until assigned, so
        /// reads need null checks.
        /// </summary>
        public Result result { get; set; }
    }

    public class Result
    {
        public DefaultModel default_model { get; set; }
    }

    public class DefaultModel
    {
        public Item_info item_info { get; set; }

        public SkuProperties sku_properties { get; set; }
    }

    public class Item_info
    {
        public int bg_category_id
        {
            get;
            set;
        }

        /// <summary>
        /// Flags like this one are strings, not bool, so callers compare text.
        /// </summary>
        public string block_success
        {
            get;
            set;
        }

        public string calendarItem
        {
            get;
            set;
        }

        public int collect_count
        {
            get;
            set;
        }

        /// <summary>
        /// Has no initializer, so it stays null until set; check before iterating.
        /// </summary>
        public List<string> imgs
        {
            get;
            set;
        }

        /// <summary>
        /// An int, while origin_price is a string, so comparing the two prices needs parsing first.
        /// </summary>
        public int itemLowPrice
        {
            get;
            set;
        }

        public string itemSellable
        {
            get;
            set;
        }

        public string item_head
        {
            get;
            set;
        }

        public string item_head_thumb
        {
            get;
            set;
        }

        public string item_id
        {
            get;
            set;
        }

        public string item_name
        {
            get;
            set;
        }

        public string origin_price
        {
            get;
            set;
        }

        public string sellerCloseInstallment
        {
            get;
            set;
        }

        public int shop_id
        {
            get;
            set;
        }

        public string soldText
        {
            get;
            set;
        }

        public string source_id
        {
            get;
            set;
        }

        public int special_price_type
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to 0, so a missing value looks the same as no stock.
        /// </summary>
        public int stock
        {
            get;
            set;
        }

        public string ticketItem
        {
            get;
            set;
        }

        public string user_item_collected
        {
            get;
            set;
        }
    }

    public class SkuProperties
    {
        public List<AttrList> attr_list
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as object, so the sku data has no fixed shape here; callers must inspect or
        /// convert it before use.
        /// </summary>
        public object sku
        {
            get;
            set;
        }

        public object sku_attr
        {
            get;
            set;
        }
    }

    public class AttrList
    {
        public string attr_title
        {
            get;
            set;
        }

        public List<AttrValues> attr_values
        {
            get;
            set;
        }
    }

    public class AttrValues
    {
        public long attr_id
        {
            get;
            set;
        }

        public string attr_value
        {
            get;
            set;
        }

        public bool has_img
        {
            get;
            set;
        }

        public string img
        {
            get;
            set;
        }
    }


    /// <summary>
    /// sku属性
    /// </summary>
    public class SkuArrt
    {
        public long id { get; set; }

        /// <summary>
        /// Holds the attribute ids as one string, while AttrValues.attr_id is a long, so matching
        /// them needs a conversion.
        /// </summary>
        public string attr_ids { get; set; }

        public string origin_price { get; set; }

        public string price { get; set; }

        public long stock { get; set; }

        public string title { get; set; }

        public string img { get; set; }
    }

}
