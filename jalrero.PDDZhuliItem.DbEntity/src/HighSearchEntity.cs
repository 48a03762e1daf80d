using jalrero.PDDZhuliItem.DbEntity;
using System;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// 高级搜索实体类
    /// </summary>
    public class HighSearchEntity
    {
        /// <summary>
        /// 店铺id
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }

        /// <summary>
        /// 打印时间
        /// </summary>
        public DateTime PrintTime { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        public int OrderState { get; set; }
    }
}
