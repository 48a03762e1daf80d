namespace jalrero.PDDZhuliItem.DbEntity.Enum
{
    public class PayTypeGetter
    {
        public static string GetOrderStateByEnum(PayTypeEnum PayType)
        {
            switch (PayType)
            {
                case PayTypeEnum.WEIXIN:
                    return "微信安全支付";
                case PayTypeEnum.ALIPAY:
                    return "支付宝支付";
                case PayTypeEnum.BAIDUPAY:
                    return "百度钱包支付";
                case PayTypeEnum.BANKCARDPAY:
                    return "银行卡支付";
                case PayTypeEnum.BULKPURCHASE:
                    return "来自分销商的采购";
                case PayTypeEnum.CODPAY:
                    return "货到付款";
                case PayTypeEnum.COUPONPAY:
                    return "优惠券/码全额抵扣";
                case PayTypeEnum.PEERPAY:
                    return "代付";
                case PayTypeEnum.PRESENTTAKE:
                    return "直接领取赠品";
                default:
                    return "";
            }
        }

        public static string GetOrderStateNameByValue(int payTypeValue)
        {
            switch (payTypeValue)
            {
                case 1:
                    return "微信安全支付";
                case 2:
                    return "支付宝支付";
                case 3:
                    return "银行卡支付";
                case 4:
                    return "代付";
                case 5:
                    return "货到付款";
                case 6:
                    return "百度钱包支付";
                case 7:
                    return "直接领取赠品";
                case 8:
                    return "优惠券/码全额抵扣";
                case 9:
                    return "来自分销商的采购";
                default:
                    return "";
            }
        }

        public static int GetOrderStateNumByName(string PayTypeName)
        {
            switch (PayTypeName)
            {
                case "WEIXIN":
                    return 1;
                case "ALIPAY":
                    return 2;
                case "BANKCARDPAY":
                case "PBANKCARDPAY":
                    return 3;
                case "PEERPAY":
                    return 4;
                case "CODPAY":
                    return 5;
                case "BAIDUPAY":
                    return 6;
                case "PRESENTTAKE":
                    return 7;
                case "COUPONPAY":
                    return 8;
                case "BULKPURCHASE":
                    return 9;
                default:
                    return 0;
            }
        }
    }
}
