using System.Web;

namespace TELBEVEL
{
    /// <summary>
    /// Plain data holder with no validation. The three limits are ints and default to 0 if unset.
    /// Price, ids, times, is_open and duration are strings, so callers must parse them before doing
    /// arithmetic or comparisons.
    /// </summary>
    public class Group
    {
        ///<summary>
        /// 拼团人数
        ///</summary>
        public int customer_num { get; set; }
        
        /// <summary>
        /// 每个用户限购次数
        /// </summary>
        public int buy_limit { get; set; }
          
        /// <summary>
        /// 每次拼单参团限购件数
        /// </summary>
        public int order_limit { get; set; }
          
        /// <summary>
        /// 拼团价
        /// 示例值：320
        /// </summary>
        public string price { get; set; }
          
        /// <summary>
        /// groupId
        /// 示例值：12
        /// </summary>
        public string group_id { get; set; }
          
        /// <summary>
        /// ID
        /// 示例值：12
        /// </summary>
        public string id { get; set; }
          
        /// <summary>
        /// 开始时间
        /// 示例值：201908011023
        /// </summary>
        public string start_time { get; set; }
          
        /// <summary>
        /// 结束时间
        /// 示例值：201908011023
        /// </summary>
        public string end_time { get; set; }
          
        /// <summary>
        /// 是否开启
        /// 示例值：0
        /// </summary>
        public string is_open { get; set; }
          
        /// <summary>
        /// 商品ID
        /// 示例值：23
        /// </summary>
        public string goods_id { get; set; }
          
        /// <summary>
        /// 拼团时长
        /// 示例值：24
        /// </summary>
        public string duration { get; set; }
          
    }
}
