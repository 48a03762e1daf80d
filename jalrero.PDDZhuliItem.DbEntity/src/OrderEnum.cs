using System;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// 订单交易状态（PC版）
    /// </summary>
    public enum  OrderStateEnum
    {
        /// <summary>
        /// Values are fixed numbers, not declaration order. 等待付款 is 6 while 等待发货 is 0, so
        /// default(OrderStateEnum) is 等待发货.
        /// </summary>
        等待付款 = 6, 
        等待发货 = 0,     
        等待确认收货 = 1,
        交易成功 = 3,     
        /// <summary>
        /// This takes the next number after 交易成功, so 交易关闭 is 4 and InRefund is 5. Inserting a
        /// member above them shifts both.
        /// </summary>
        交易关闭,

        InRefund//售后处理
    }

    /// <summary>
    /// 物流类型（邮寄还是 到店自取）
    /// </summary>
    public enum LogisticsTypeEnum
    {
        express = 0,
        fetch = 1
    }

    

    /// <summary>
    /// 平台类型
    /// </summary>
    public enum ShopSysIdEnum
    { 
        /// <summary>
        /// Taobao starts at 1 and Paipai follows as 2, so 0 matches no member.
        /// </summary>
        Taobao = 1,//淘宝
        Paipai,//拍拍
    }


    
}

namespace jalrero.PDDZhuliItem.DbEntity.Enum
{
    /// <summary>
    /// 订单待处理状态
    /// </summary>
    public enum OrderProductStatusEnum
    {
        /// <summary>
        /// 默认值
        /// </summary>
        None = -1,

        /// <summary>
        ///待付款
        /// </summary>
        WaitPayMoney,

        /// <summary>
        ///待发货
        /// </summary>
        WaitSendGoods,

        /// <summary>
        ///已配货
        /// </summary>
        Alocatecargo,

        /// <summary>
        ///已出库
        /// </summary>
        Stockout,

        /// <summary>
        ///已发货
        /// </summary>
        Delivered,

        /// <summary>
        ///已完成
        /// </summary>
        Finished,

        /// <summary>
        ///退款中
        /// </summary>
        InRefundment,

        /// <summary>
        ///退款成功
        /// </summary>
        RefundmentSuccess,

        /// <summary>
        ///已取消
        /// </summary>
        Canceled
    }
    public enum RefundStateEnum
    {
        /// <summary>
        /// NO_RREFUND is -1. The members after 退款处理中 count on from 2, giving 3, 4, 5 and 6.
        /// </summary>
        NO_RREFUND =  - 1,   //未退款
        退款审核中 = 0,     
        退款处理中 = 2,
        退款关闭,    
        退款成功,    
        退款取消, 
        已拒绝退款
    }
    /// <summary>
    /// 付款方式
    /// </summary>
    public enum PayTypeEnum
    {
        /// <summary>
        /// Numbering starts at 1, so BULKPURCHASE is 9 and 0 matches no member.
        /// </summary>
        WEIXIN = 1,//微信
        ALIPAY,//支付宝
        BANKCARDPAY,//银联支付 - 储蓄卡支付
        PEERPAY,//找人代付
        CODPAY,//货到付款
        BAIDUPAY,//百度钱包支付
        PRESENTTAKE,//礼品卡支付
        COUPONPAY,//优惠卡支付
        BULKPURCHASE//合购支付
    }

    /// <summary>
    /// 物流公司
    /// </summary>
    public enum LogisticsCompanyEnum
    {
        /// <summary>
        /// Every member has an explicit value, so reordering these lines keeps each number.
        /// </summary>
        SF = 10,//顺丰
        EMS = 1,//EMS
        EYB = 42,//邮政
        ZJS = 5,//宅急送
        YTO = 3,//圆通
        ZTO = 4,//中通
        HTKY = 7,//汇通
        UC = 33,//优速
        STO = 2,//申通
        TTKDEX = 6, //天天快递
        QFKD = 38,//全峰
        FAST = 30,//快捷
        POSTB = 52,//邮政小包
        YUNDA = 12,//韵达
        DBKD=66//德邦（物流宝上没有）
    }

    /// <summary>
    /// 物流类型
    /// </summary>
    public enum ShippingTypeEnum
    {
        DoNotTransport = 0,//不需物流
        SellerBear = 1, //卖家包邮
        Surface = 2, //平邮
        Express = 3,//快递
        EMS = 4    //EMS
    }
    
    /// <summary>
    /// 下载类型
    /// </summary>
    public enum DownloadTypeEnum
    { 
        Create,//创建

        Update//更新
    }

    /// <summary>
    /// 打印状态
    /// </summary>
    public enum PrintStateEnum
    {
        /// <summary>
        /// All (-1) is a filter choice, not a state a record holds.
        /// </summary>
        All = -1,
        HadPrinted = 1,
        WaitPrint=0
    }

    /// <summary>
    /// 备注颜色
    /// </summary>
    public enum RemarkColorEnum
    {
        /// <summary>
        /// None is -1, then Gray 0 through Purple 5. These are the same codes the remarkColor
        /// search field lists.
        /// </summary>
        None = -1,
        Gray,
        Red,
        Yellow,
        Green,
        Blue,
        Purple


    }

    /// <summary>
    /// 下载订单系统类型
    /// </summary>
    public enum DownloadOrderSysTypeEnum
    {
        /// <summary>
        /// 标准订单类型下载
        /// </summary>
        DownloadOfLGOrderDetailService
       
    }
}
