using System.Drawing;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// Row shape for the batch rating list. It is the same as the send row up to OrderState.
    /// </summary>
    public class BatchTradeRateViewEntity
    {
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 店铺平台类型
        /// </summary>
        public Image SysImage { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 订单标题
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 买家昵称
        /// </summary>
        public string BuyerNick { get; set; }
        /// <summary>
        /// 订单状态ID
        /// </summary>     
        public int OrderStateId { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public string OrderState { get; set; }

        /// <summary>
        /// 评价状态ID
        /// </summary>
        public int appraiseStateId { get; set; }
        /// <summary>
        /// 评价名称
        /// </summary>
        public string appraiseName { get; set; }

    }
}
