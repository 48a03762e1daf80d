using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.DbEntity.Enum
{
    /// <summary>
    /// Converts refund states between enum values, stored int codes and display text.
    /// </summary>
    public class RefundStateGetter
    {
        public static string GetRefundStateByEnum(RefundStateEnum refundState)
        {
            switch (refundState)
            {
                case RefundStateEnum.NO_RREFUND:
                    return "无退款";
                case RefundStateEnum.退款审核中:
                    return "退款审核中";
                case RefundStateEnum.退款处理中:
                    return "退款处理中";
                case RefundStateEnum.退款关闭:
                    return "退款关闭";
                case RefundStateEnum.退款成功:
                    return "退款成功";
                case RefundStateEnum.退款取消:
                    return "退款取消";
                case RefundStateEnum.已拒绝退款:
                    return "已拒绝退款";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The stored codes are -1 and 0 to 6 with 1 skipped, so 1 and any other value give an
        /// empty string.
        /// </summary>
        public static string GetRefundStateNameByState(int refundState)
        {
            switch (refundState)
            {
                case -1:
                    return "无退款";
                case 0:
                    return "退款审核中";
                case 2:
                    return "退款处理中";
                case 3:
                    return "退款关闭";
                case 4:
                    return "退款成功";
                case 5:
                    return "退款取消";
                case 6:
                    return "已拒绝退款";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Reads both Chinese labels and English status codes into the stored int code. This is the
        /// inverse of GetRefundStateNameByState only for the codes listed there.
        /// </summary>
        public static int GetRefundStateByState(string refundState)
        {
            switch (refundState)
            {
                // Matching is exact and case-sensitive; a null string falls to the default.
                case "退款审核中":
                    return 0;
                // Partial and full variants collapse into one code, so the int code can't show
                // which one it was.
                case "PARTIAL_REFUNDING":
                    return 2;
                case "FULL_REFUNDING":
                    return 2;
                case "退款关闭":
                    return 3;
                case "FULL_REFUNDED":
                    return 4;
                case "PARTIAL_REFUNDED":
                    return 4;
                // Failed refunds are stored as 5, the code whose label is "退款取消".
                case "FULL_REFUND_FAILED":
                    return 5;
                case "PARTIAL_REFUND_FAILED":
                    return 5;
                case "已拒绝退款":
                    return 6;
                default:
                    // Any unmatched text counts as no refund; nothing maps to 1.
                    return -1;
            }
        }
    }
}
