using System;
using System.Collections.Generic;
using System.Net;
using System.Web;
using Renrafen.CommonUtil;

using System.Web.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TELBEVEL
{
    /// <summary>
    /// 获取用户昵称头像等信息
    /// </summary>
    public class UserinfoGetRequest
    {
        /// <summary>
        /// cookie
        /// </summary>
        public string cookie { get; set; }


        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <returns></returns>
        public UserinfoGetResponse UserinfoGet()
        {
            string url = "https://jinbao.pinduoduo.com/earth/api/merchant/userinfo/get";

            IDictionary<string, string> paramsToSign = new Dictionary<string, string>(); ;

            HttpWebRequest webRequest = PostDateFunc.GetWebRequest(url, "GET");
            webRequest.Headers.Add("Cookie", cookie);
            webRequest.ProtocolVersion = HttpVersion.Version11;
            string jsonResult = PostDateFunc.PostDateUploadPic(webRequest, paramsToSign);
            // No response text still yields a result object, with Body holding that value.
            if (string.IsNullOrEmpty(jsonResult))
            {
                var jsonReturn1 = new UserinfoGetResponse();
                jsonReturn1.Body = jsonResult;
                return jsonReturn1;
            }
            try
            {
                UserinfoGetResponse jsonClass = (UserinfoGetResponse)JsonClassDic.JsonStringToEntity(jsonResult, typeof(UserinfoGetResponse));
                // Unlike the other failure paths this returns null, so callers must check for null
                // as well as for unset fields.
                if (jsonClass == null)
                {
                    return null;
                }
                // Keeps the raw JSON so callers can read fields the class does not map.
                jsonClass.Body = jsonResult;
                return jsonClass;
            }
            catch
            {
                // On a parse error, only Body is set, to the raw text.
                var jsonReturn1 = new UserinfoGetResponse();
                jsonReturn1.Body = jsonResult;
                return jsonReturn1;
            }
        }
    }

    public class UploadPicResponse
    {
        [JsonProperty("result")]
        public string result { get; set; }

        [JsonProperty("url")]
        public string url { get; set; }

        public string Body { get; set; }

        [JsonProperty("error_code")]
        public string error_code { set; get; }

        [JsonProperty("error_msg")]
        public string error_msg { set; get; }
    }

    public class LDictionary : Dictionary<string, string>
    {
        public LDictionary() : base() { }

        public LDictionary(IDictionary<string, string> dictionary) : base(dictionary) { }

        /// <summary>
        /// Converts the value to its request string form, then hands it to the filtering overload
        /// below, so nulls are never stored. A boxed nullable is either null or its plain type, so
        /// the "is T?" checks also match plain values.
        /// </summary>
        public void Add(string key, object value)
        {
            string v;
            if (value == null)
            {
                v = null;
            }
            else if (value is string)
            {
                v = (string)value;
            }
            else if (value is DateTime?)
            {
                // 24-hour clock, whole seconds. Fractions of a second are dropped.
                v = ((DateTime?)value).Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (value is int?)
            {
                v = ((int?)value).Value.ToString();
            }
            else if (value is long?)
            {
                v = ((long?)value).Value.ToString();
            }
            else if (value is double?)
            {
                // Uses the current culture, so the decimal separator can differ between machines.
                v = ((double?)value).Value.ToString();
            }
            else if (value is bool?)
            {
                // Lowercase, unlike bool.ToString(), which gives "True".
                v = ((bool?)value == true) ? "true" : "false";
            }
            else
            {
                v = value.ToString();
            }

            Add(key, v);
        }

        /// <summary>
        /// A null or empty key or value is silently skipped. A duplicate key throws from
        /// Dictionary.Add.
        /// </summary>
        public void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                base.Add(key, value);
            }
        }

        /// <summary>
        /// Entries pass through the filtering Add, so empty values are dropped and a key already
        /// present throws.
        /// </summary>
        public void AddAll(IDictionary<string, string> dict)
        {
            if (dict != null && dict.Count > 0)
            {
                foreach (KeyValuePair<string, string> kv in dict)
                {
                    this.Add(kv.Key, kv.Value);
                }
            }
        }
    }
}
