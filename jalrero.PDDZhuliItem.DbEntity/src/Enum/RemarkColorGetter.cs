using jalrero.PDDZhuliItem.DbEntity;

namespace jalrero.PDDZhuliItem.DbEntity.Enum
{
    /// <summary>
    /// Gives remark-colour text from either the enum or the stored int.
    /// </summary>
    public class RemarkColorGetter
    {
        public static string GetRemarkColorByEnum(RemarkColorEnum color)
        {
            switch (color)
            {
                // None is shown as the "all colours" filter label, not as a colour.
                case RemarkColorEnum.None:
                    return "全部备注颜色";
                case RemarkColorEnum.Gray:
                    return "灰色";
                case RemarkColorEnum.Red:
                    return "红色";
                case RemarkColorEnum.Yellow:
                    return "黄色";
                case RemarkColorEnum.Green:
                    return "绿色";
                case RemarkColorEnum.Blue:
                    return "蓝色";
                case RemarkColorEnum.Purple:
                    return "紫色";
                default:
                    return "";
            }
        }

        /// <summary>
        /// -1 is the filter value and 0 to 5 are colours, gray first. This order must stay the same
        /// as the enum cases above, or the two methods will disagree.
        /// </summary>
        public static string GetRemarkColorByState(int State)
        {
            switch (State)
            {
                case -1:
                    return "全部备注颜色";
                case 0:
                    return "灰色";
                case 1:
                    return "红色";
                case 2:
                    return "黄色";
                case 3:
                    return "绿色";
                case 4:
                    return "蓝色";
                case 5:
                    return "紫色";
                // Out-of-range ints give an empty string.
                default:
                    return "";
            }
        }
    }
}
