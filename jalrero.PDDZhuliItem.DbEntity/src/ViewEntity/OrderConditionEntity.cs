using System;

namespace  jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// StartTime and EndTime default to DateTime.MinValue when unset. OldState and the order codes
    /// are text, not numbers or lists.
    /// </summary>
    public class OrderConditionEntity
    { 
        public int ShopId { get; set; }
        /// <summary>
        /// 平台
        /// </summary>
        public int SysId { get; set; }
        
        /// <summary>
        /// 获取交易状态 全部、WAIT_SELLER_SEND_GOODS、WAIT_BUYER_CONFIRM_GOODS、TRADE_FINISHED
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 如果是增量更新传3000，历史单传10000（分钟）
        /// </summary>
        public string OldState { get; set; }

        /// <summary>
        /// 获取下载时间条件(传入Create_time_From和Create_time_To standard)或者是根据上次下载时间条件下载modified_time_form和modified_time_to 
        /// </summary>
        public string CreateOrUpdate { get; set; }
        /// <summary>
        /// 查询时间段开始时间
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 查询时间段结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        //多个订单号，逗号隔开
        public string OrderCodes { get; set; }

        /// <summary>
        /// 根据条码搜索
        /// </summary>
        public bool IsSearchByCode { get; set; }
        /// <summary>
        /// 是否覆盖地址
        /// </summary>
        public bool IsCoverProperty { get; set; }
    }
}
