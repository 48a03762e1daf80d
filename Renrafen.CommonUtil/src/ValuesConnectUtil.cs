using System.Collections.Generic;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 把一组值用指定字符连接成字符串（如拼 SQL 的 in 条件）
    /// </summary>
    public static class ValuesConnectUtil
    {
        /// <summary>
        /// 把实体列表中每个实体的指定字段，用指定字符连接成字符串
        /// </summary>
        /// <param name="trim">是否删除前后多余的连接字符（跳过空值）</param>
        public static string ConnectValuesWithChar(IList<EntityCustom> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<string> values = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                values.Add(list[i].GetString(fieldName));
            }
            return ConnectValues(values, connectChar, wrapCharType, trim);
        }

        public static string ConnectValuesWithComma(IList<string> list, WrapCharType wrapCharType, bool trim)
        {
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            return ConnectValues(list, ',', wrapCharType, trim);
        }

        private static string ConnectValues(IList<string> values, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            string wrap = wrapCharType == WrapCharType.SingleQuotes ? "'" : (wrapCharType == WrapCharType.DoubleQuotes ? "\"" : "");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < values.Count; i++)
            {
                if (trim && string.IsNullOrEmpty(values[i]))
                {
                    continue;
                }
                sb.Append(wrap).Append(values[i]).Append(wrap).Append(connectChar);
            }
            return trim ? sb.ToString().Trim(connectChar) : sb.ToString(0, sb.Length > 0 ? sb.Length - 1 : 0);
        }
    }
}
