using System;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    public class TextHelper
    {
        /// <summary>
        /// Splits into leading non-digits, the first run of digits, and everything after it.
        /// </summary>
        private static Regex _regNo = new Regex(@"(\D*)(\d+)(.*)", RegexOptions.IgnoreCase);

        /// <summary>
        /// 编号自动增长
        /// </summary>
        /// <param name="no"></param>
        /// <param name="step"></param>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static string StrNoAdd(string no, long step, string rule)
        {
            // A step of 0 returns no unchanged. The change is step times rule read as an int; a
            // negative result or any exception gives "".
            if (step == 0) return no;
            try
            {
                long n = DataConvert.ToLong(no);
                if (n == 0)
                {
                    // When no as a whole converts to 0, only the first digit run inside it changes
                    // and the text around it is kept. For example, "A009" with step 1 and rule "1"
                    // gives "A010".
                    string res = no;
                    Match m = _regNo.Match(no);
                    if (m.Success)
                    {
                        string prefix = m.Groups[1].Value;
                        string numberStr = m.Groups[2].Value;
                        string suffix = m.Groups[3].Value;
                        long numberNo = DataConvert.ToLong(numberStr);
                        numberNo = numberNo + step * DataConvert.ToInt(rule);
                        if (numberNo < 0) return "";
                        res = numberNo.ToString();
                        // Zeros are added back up to the width of the original digit run. A longer
                        // result is kept whole, so "A999" plus 1 gives "A1000".
                        if (res.Length > 0 && res.Length < numberStr.Length)
                        {
                            while (res.Length < numberStr.Length) res = "0" + res;
                        }
                        return prefix + res + suffix;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    string res = no;
                    long newNo = n + step * DataConvert.ToInt(rule);
                    if (newNo < 0) return "";
                    res = newNo.ToString();
                    // Here padding uses the length of the whole input, e.g. 7 read from "007",
                    // plus 2, gives "009".
                    if (res.Length > 0 && res.Length < no.Length)
                    {
                        while (res.Length < no.Length) res = "0" + res;
                    }
                    return res;
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 将数值转换为指定长度的字符串: 不足的前面补0
        /// </summary>
        /// <param name="n"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string MakeFixNumberString(int n, int len)
        {
            return MakeFixNumberString((long)n, len);
        }

        /// <summary>
        /// 将数值转换为指定长度的字符串: 不足的前面补0
        /// </summary>
        /// <param name="n"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string MakeFixNumberString(long n, int len)
        {
            string res = n.ToString();
            while (res.Length < len) res = "0" + res;
            return res;
        }

        /// <summary>
        /// 转换字符串为半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string StringToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // U+3000 becomes an ASCII space. U+FF01 to U+FF5E shift down by 65248 to ASCII 33
                // to 126, e.g. 65313 becomes 'A' (65).
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 转换为全角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string StringToSBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    continue;
                }
                // Every char below 127 except space shifts up by 65248, e.g. 'A' (65) becomes
                // 65313.
                if (c[i] < 127)
                    c[i] = (char)(c[i] + 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 检查是否符合邮编规则
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static bool ValidateAreaId(string areaId)
        {
            Regex regex = new Regex(@"^\d{6}$");
            return regex.IsMatch(areaId);
        }

        public static bool ValidateMobile(string mobileNo)
        {
            // Eleven digits, starting with 1 and then 3, 4, 5 or 8. ValidateMobileSMS below
            // accepts any eleven digits starting with 1.
            return Regex.IsMatch(mobileNo, @"^1[3458][0-9]{9}$");
        }

        private static Regex _regMobileSMS = new Regex(@"^1[0-9]{10}$", RegexOptions.None);
        public static bool ValidateMobileSMS(string mobileNo)
        {
            return _regMobileSMS.IsMatch(mobileNo);
        }

        public static string CSVQuote(string s, bool addQuoteLR)
        {
            // Quotes are doubled before the optional outer pair is added, so the outer pair is not
            // escaped.
            s = s.Replace("\"", "\"\"");
            // Only CRLF pairs are removed; a lone \r or \n stays. ASCII commas become full-width
            // commas, so the text stays one column even unquoted.
            s = s.Replace("\r\n", "").Replace(",", "，");
            if (addQuoteLR) s = "\"" + s + "\"";
            return s;
        }

        public static string CSVColQuote(string col)
        {
            return "\"" + col + "\"";
        }

        public static string SqlQuote(string s)
        {
            return s.Replace("'", "''");
        }

        public static string ParseOne(string pattern, string input)
        {
            Regex oRegex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match oMatch = oRegex.Match(input);
            // Returns the trimmed first group of the first match, or null when there is no match
            // or group 1 did not take part. The pattern is compiled on each call.
            if (oMatch.Success && oMatch.Groups[1].Success)
                return oMatch.Groups[1].Value.Trim();
            return null;
        }

        /// <summary>
        /// 定长字符串 addTail表示是否在末尾加上省略号
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <param name="addTail"></param>
        /// <returns></returns>
        public static string FixLen(string str, int len, bool addTail)
        {
            if (str == null) str = "";
            // The three tail characters count against len, e.g. "abcdefgh", 6, true gives
            // "abc...". With addTail, a len below 3 makes Substring throw.
            if (addTail) len -= 3;
            if (str.Length > len) str = str.Substring(0, len) + (addTail ? "..." : "");
            return str;
        }

        public static bool IsNumber(string str)
        {
            // An empty string counts as a number. Char.IsDigit also accepts non-ASCII decimal
            // digits.
            foreach (char c in str)
            {
                if (!Char.IsDigit(c)) return false;
            }
            return true;
        }

        public static string FilterWords(string filterWords, string content)
        {
            if (!string.IsNullOrEmpty(filterWords))
            {
                // Words are space-separated, and runs of spaces collapse to one. Each word is
                // removed everywhere, case-sensitively, in list order.
                filterWords = Regex.Replace(filterWords, " +", " ");
                string[] arrFilterWords = filterWords.Split(' ');
                if (arrFilterWords.Length <= 0)
                    return content;
                foreach (string s in arrFilterWords)
                {
                    if (s.Trim().Length > 0)
                        content = content.Replace(s, "");
                }
            }
            return content;
        }
    }
}
