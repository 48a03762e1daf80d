using System;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据类型转换：空值（null、DBNull）与不能转换的值都转为该类型的默认值，不抛异常
    /// </summary>
    public static class DataConvert
    {
        private static bool IsEmpty(object obj)
        {
            return obj == null || obj == DBNull.Value || obj.ToString().Trim().Length == 0;
        }

        public static string ToString(object obj)
        {
            if (obj == null || obj == DBNull.Value)
            {
                return string.Empty;
            }
            return obj.ToString();
        }

        public static int ToInt(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            if (obj is bool)
            {
                return (bool)obj ? 1 : 0;
            }
            if (obj is Enum)
            {
                return Convert.ToInt32(obj);
            }
            int result;
            if (int.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            decimal dec;
            if (decimal.TryParse(obj.ToString().Trim(), out dec) && dec >= int.MinValue && dec <= int.MaxValue)
            {
                return (int)dec;
            }
            return 0;
        }

        public static long ToLong(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            long result;
            if (long.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            decimal dec;
            if (decimal.TryParse(obj.ToString().Trim(), out dec) && dec >= long.MinValue && dec <= long.MaxValue)
            {
                return (long)dec;
            }
            return 0;
        }

        public static decimal ToDecimal(this object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            decimal result;
            if (decimal.TryParse(obj.ToString().Trim(), System.Globalization.NumberStyles.Any, null, out result))
            {
                return result;
            }
            return 0;
        }

        public static double ToDouble(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            double result;
            if (double.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// true、1 转为 true（不分大小写），其他都为 false
        /// </summary>
        public static bool ToBoolean(object obj)
        {
            if (IsEmpty(obj))
            {
                return false;
            }
            if (obj is bool)
            {
                return (bool)obj;
            }
            string str = obj.ToString().Trim().ToLower();
            return str == "true" || str == "1";
        }

        public static bool StrToBool(string str)
        {
            return ToBoolean(str);
        }

        public static DateTime ToDateTime(object obj)
        {
            if (IsEmpty(obj))
            {
                return DateTime.MinValue;
            }
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            DateTime result;
            if (DateTime.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            return DateTime.MinValue;
        }
    }
}
