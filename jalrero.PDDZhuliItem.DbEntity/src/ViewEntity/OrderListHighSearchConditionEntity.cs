using System;

namespace jalrero.PDDZhuliItem.DbEntity.ViewEntity
{
    /// <summary>
    /// The int filters all default to 0. For remarkColor, 0 means gray, not "no filter", since
    /// RemarkColorEnum puts None at -1. If the print states carry PrintStateEnum values, 0 means
    /// WaitPrint and All is -1. The date ranges default to DateTime.MinValue.
    /// </summary>
    public class OrderListHighSearchConditionEntity
    {
        /// <summary>
        /// 店铺id
        /// <summary>
        public int shopId { get; set; }
        /// <summary>
        /// 订单支付方式
        /// <summary>
        public int payType { get; set; }
        /// <summary>
        /// 订单交易状态
        /// <summary>
        public int orderState { get; set; }
        /// <summary>
        /// 退款类型
        /// <summary>
        public int refundState { get; set; }
        /// <summary>
        /// 物流单打印状态
        /// <summary>
        public int expressPrintState { get; set; }
        /// <summary>
        /// 发货单打印状态
        /// <summary>
        public int sendPrintState { get; set; }
        /// <summary>
        /// 评价状态(已评价0 未评价1)
        /// <summary>
        public int evaluateState { get; set; }
        /// <summary>
        /// 备注旗帜被选中的颜色（0：灰色，1：红色，2，黄色，3：绿色，4：蓝色，5：紫色）
        /// <summary>
        public int remarkColor { get; set; }
        /// <summary>
        /// 是否已购运单(1为已购，0为未购)
        /// <summary>
        public int billOfLoading { get; set; }
        /// <summary>
        /// 订单编号
        /// <summary>
        public string orderCode { get; set; }
        /// <summary>
        /// 买家昵称
        /// <summary>
        public string buyerNick { get; set; }
        /// <summary>
        /// 商品名称
        /// <summary>
        public string productName { get; set; }
        /// <summary>
        /// 商品编号
        /// <summary>
        public string productCode { get; set; }
        /// <summary>
        /// 收件人姓名
        /// <summary>
        public string receiverName { get; set; }
        /// <summary>
        /// 收件人地址-省
        /// <summary>
        public string addressProvince;
        /// <summary>
        /// 收件人地址-市
        /// <summary>
        public string addressCity;
        /// <summary>
        /// 收件人地址-区
        /// <summary>
        public string addressDistrict;
        /// <summary>
        /// 收件人电话
        /// <summary>
        public string receiverPhone { get; set; }
        /// <summary>
        /// 收件人地址
        /// <summary>
        public string receiverAddress { get; set; }
        /// <summary>
        /// 买家留言
        /// <summary>
        public string buyerMessage { get; set; }
        /// <summary>
        /// 交易编号
        /// <summary>
        public string TradeCode { get; set; }
        /// <summary>
        /// 支付宝账号
        /// <summary>
        public string paypalAccount { get; set; }
        /// <summary>
        /// 运单号
        /// <summary>
        public string logisticsNo { get; set; }
        /// <summary>
        /// 卖家备注
        /// <summary>
        public string sellerRemark { get; set; }

        /// <summary>
        /// 订单时间
        /// <summary>
        public int orderTimeState { get; set; }
        /// <summary>
        /// 订单时间-开始时间
        /// <summary>
        public DateTime orderStartTime { get; set; }
        /// <summary>
        /// 订单时间-结束时间
        /// <summary>
        public DateTime orderEndTime { get; set; }

        /// <summary>
        /// 支付时间
        /// <summary>
        public int payTimeState { get; set; }
        /// <summary>
        /// 支付时间-开始时间
        /// <summary>
        public DateTime payStartTime { get; set; }
        /// <summary>
        /// 支付时间-结束时间
        /// <summary>
        public DateTime payEndTime { get; set; }

        /// <summary>
        /// 发货时间
        /// <summary>
        public int sendtTimeState { get; set; }
        /// <summary>
        /// 发货时间-开始时间
        /// <summary>
        public DateTime sendStartTime { get; set; }
        /// <summary>
        /// 发货时间-结束时间
        /// <summary>
        public DateTime sendEndTime { get; set; }
    }
}
