using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// 评价状态【默认为未评价】
    /// </summary>
    public enum AppraiseStateEnum
    {
        RATE_UNBUYER_UNSELLER = 0,
        RATE_BUYER ,
        RATE_SELLER ,
        RATE_BUYER_SELLER 
    }
    /// <summary>
    /// 评价等级
    /// </summary>
    public enum AppraiseLevelEnum
    {
        /// <summary>
        /// Levels run from 1 to 5 and no member is 0, so an unset int maps to no named level.
        /// </summary>
        five = 5,
        four = 4,
        three = 3,
        two = 2,
        one = 1
    }
    /// <summary>
    /// Success defaults to false and AppraiseState to 0 (RATE_UNBUYER_UNSELLER), so an unset result
    /// reads as failed and unrated.
    /// </summary>
    public class TradeRateStateEntity
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public int orderId { get; set; }

        /// <summary>
        /// 执行是否成功状态【评价】
        /// <summary>
        public bool Success { get; set; }
        /// <summary>
        /// 评价状态【评价】
        /// <summary>
        public int AppraiseState { get; set; }

        /// <summary>
        /// 评价返回错误信息【评价】
        /// <summary>
        public string Errors { get; set; }
    }

    
}
