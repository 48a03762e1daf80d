using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Success defaults to false, so a result that was never filled in reads as failed.
    /// </summary>
    public class SendItemStateEntity
    {
         /// <summary>
        /// 订单ID
        /// </summary>
        public int orderId { get; set; }

        /// <summary>
        /// 执行是否成功状态【发货】
        /// <summary>
        public bool Success { get; set; }

        /// <summary>
        /// 发货返回错误信息【发货】
        /// <summary>
        public string Errors { get; set; }
    }

    
}
