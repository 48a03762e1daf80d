using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace TELBEVEL.Util
{
    public static class PDDUtil
    {
        /// <summary>
        /// 从图片地址中取出上传日期（yyyy-MM-dd）
        /// </summary>
        public static bool getDate(string url, out string date)
        {
            date = "";
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            Match match = Regex.Match(url, @"/(20\d{2}-\d{2}-\d{2})/");
            if (match.Success)
            {
                date = match.Groups[1].Value;
            }
            return match.Success;
        }

        /// <summary>
        /// 开放平台签名：MD5(密钥 + 按参数名排序的参数名和值 + 密钥)，大写
        /// </summary>
        public static string Sign(IDictionary<string, string> parameters, string appSecret)
        {
            List<string> keys = new List<string>(parameters.Keys);
            keys.Sort(StringComparer.Ordinal);
            StringBuilder query = new StringBuilder(appSecret);
            foreach (string key in keys)
            {
                if (!string.IsNullOrEmpty(parameters[key]))
                {
                    query.Append(key).Append(parameters[key]);
                }
            }
            query.Append(appSecret);
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
                return BitConverter.ToString(bytes).Replace("-", "");
            }
        }

        /// <summary>
        /// 时间戳（秒）
        /// </summary>
        public static string GetTimestamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
    }
}
