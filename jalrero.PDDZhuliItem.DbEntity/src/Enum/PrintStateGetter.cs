using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.DbEntity.Enum
{
    /// <summary>
    /// Gives the display text for a print-state filter.
    /// </summary>
    public class PrintStateGetter
    {
        public static string GetOrderStateByEnum(PrintStateEnum printState)
        {
            switch (printState)
            {
                // All is the "any print state" filter choice, not a state an order can be in.
                case PrintStateEnum.All:
                    return "全部打印状态";
                case PrintStateEnum.WaitPrint:
                    return "未打印";
                case PrintStateEnum.HadPrinted:
                    return "已打印";
                // Values not listed give an empty string.
                default:
                    return "";
            }
        }
    }
}
