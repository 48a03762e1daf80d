using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.DbEntity
{
    public class OrderStateGetter
    {
        public static string GetGetOrderStateByEnum(OrderStateEnum orderState)
        {
            switch (orderState)
            {
                case OrderStateEnum.等待付款:
                    return "待付款";
                case OrderStateEnum.等待发货:
                    return "待发货";
                case OrderStateEnum.等待确认收货:
                    return "已发货";
                case OrderStateEnum.交易成功:
                    return "交易成功";
                case OrderStateEnum.交易关闭:
                    return "交易关闭";
                case OrderStateEnum.InRefund:
                    return "退款中";
                default:
                    return "";
            }
        }

        public static string GetGetOrderStateByState(int orderState)
        {
            switch (orderState)
            {
                case 0:
                    return "配货中";
                case 1:
                    return "已发货";
                case 2:
                    return "已收货";
                case 3:
                    return "交易成功";
                case 4:
                    return "交易关闭";
                case 5:
                    return "退款中";
                default:
                    return "";
            }
        }

        public static int GetOrderStateByState(string orderState)
        {
            switch (orderState)
            {
                case "TRADE_NO_CREATE_PAY":
                    return 0;
                case "WAIT_BUYER_PAY":
                    return 0;
                case "WAIT_PAY_RETURN":
                    return 0;
                case "WAIT_SELLER_SEND_GOODS":
                    return 1;
                case "WAIT_BUYER_CONFIRM_GOODS":
                    return 2;
                case "TRADE_BUYER_SIGNED":
                    return 3;
                case "TRADE_CLOSED":
                    return 4;
                case "TRADE_CLOSED_BY_USER":
                    return 4;
                case "InRefund":
                    return 5;
                default:
                    return -1;
            }
        }
    }
}
