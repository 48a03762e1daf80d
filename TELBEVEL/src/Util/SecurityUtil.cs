using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;


namespace TELBEVEL.Util
{
    public static class SecurityUtil
    {
        private static readonly string serverSecret = CommonConfig.ServerSercret;
        /// <summary>
        /// 验证报文合法性(使用本地服务器秘钥进行校验)
        /// </summary>
        public static bool ValidateSign(string sign,
            string timestamp, string appKey, string onlineKey)
        {
            // The server's own secret takes the place of the app secret, so the sender must have
            // signed with that same secret.
            string localSign = GenSign(timestamp, appKey, serverSecret, onlineKey);
            // Case is ignored, so a signature that differs only in letter case still validates.
            return string.Compare(localSign, sign,
                StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// 生成签名
        /// </summary>
        public static string GenSign(string timestamp, string appKey,
            string appSercret, string onlineKey)
        {
            // 签名参数
            var paramList = new Dictionary<string, string>
            {
                {SignParam.AppKey, appKey},
                {SignParam.Sercret, appSercret},
                {SignParam.OnlineKey, onlineKey},
                {SignParam.TimeStamp, timestamp}
            };
            // 把所有值拼接在一起
            var sb = new StringBuilder();
            foreach (var entry in paramList)
            {
                var key = entry.Key;
                var value = entry.Value;
                if (!String.IsNullOrEmpty(value))
                {
                    // Key and value are joined with no separator, and null or empty values are
                    // skipped entirely, so an empty onlineKey adds neither its key nor its value.
                    sb.Append(key).Append(value);
                }
            }
            var signContent = sb.ToString();
            // 加密之
            return MD5Crypt.Encrypt(signContent);
        }

        public static string GetTimeStamp()
        {
            DateTime dtCurrent = DateTime.Now;
            try
            {
                string ntpServer = CommonConfig.NTPServer;
                var webRequest = (HttpWebRequest)WebRequest.Create(ntpServer);
                webRequest.Timeout = 1000;
                var webResponse = (HttpWebResponse)webRequest.GetResponse();
                var stream = webResponse.GetResponseStream();
                var reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"));
                reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                dtCurrent = DateTime.Now;
            }
            // Whole seconds since 1970-01-01 UTC; Convert.ToInt64 rounds half to even, so 2.5
            // seconds gives "2".
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
    }
}
