namespace jalrero.PDDZhuliItem.DbEntity.Enum
{
    /// <summary>
    /// Maps an internal logistics company id to a company code string.
    /// </summary>
    public class LogisticsCompanyGetter
    {
        /// <summary>
        /// Several ids share no pattern with their codes, so new carriers must be added here
        /// explicitly.
        /// </summary>
        public static string GetLogisticsCompany(int companyId)
        {
            switch (companyId)
            {
                case 10:
                    return "SF";
                case 1:
                    return "EMS";
                case 42:
                    return "EYB";
                case 5:
                    return "ZJS";
                case 3:
                    return "YTO";
                case 4:
                    return "ZTO";
                case 7:
                    return "HTKY";
                case 33:
                    return "UC";
                case 2:
                    return "STO";
                case 6:
                    return "TTKDEX";
                case 38:
                    return "QFKD";
                case 30:
                    return "FAST";
                case 12:
                    return "YUNDA";
                case 52:
                    return "POSTB";
                case 54:
                    return "GTO";
                case 66:
                    return "DBKD";
            }
            // Any unlisted id, including 0 and negatives, falls back to "SF", the same code as id
            // 10, so an unknown id can't be told apart from 10.
            return "SF";
        }
    }
}
