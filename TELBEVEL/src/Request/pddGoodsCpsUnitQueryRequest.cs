using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using TELBEVEL.Response;
using Newtonsoft;
using Newtonsoft.Json;

namespace TELBEVEL.Request
{
    public class pddGoodsCpsUnitQueryRequest : IPDDRequest<pddGoodsCpsUnitQueryResponse>
    {
        private string goodsId;

        public string goods_id
        {
            get
            {
                return goodsId;
            }
            set
            {
                goodsId = value;
            }
        }

        public string GetApiName()
        {
            return "pdd.goods.cps.unit.query";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime utcNow = DateTime.Now;
            string requestUrl = AppInfo.RequestNewUrl;
            string str4 = string.Empty;
            string str5 = GetTimestamp(utcNow);
            IDictionary<string, string> registerParamList = BuildSignParameters(str5, token, appkey);
            str4 = appsecret + BuildSignString(registerParamList) + appsecret;
            string md5Str = GetMD5(str4);
            IDictionary<string, string> parameters = BuildRequestParameters(str5, token, appkey);
            parameters.Add(Base._sign, md5Str);
            return parameters;
        }

        private IDictionary<string, string> BuildSignParameters(string timestamp, string privateParams, string appKey)
        {
            PDDDictionary dictionary = new PDDDictionary();
            dictionary.Add("access_token", privateParams);
            dictionary.Add("type", GetApiName());
            dictionary.Add("data_type", "JSON");
            dictionary.Add("client_id", appKey);
            dictionary.Add("timestamp", timestamp);
            dictionary.Add("goods_id", goods_id);
            return dictionary;
        }

        private IDictionary<string, string> BuildRequestParameters(string timestamp, string privateParams, string appKey)
        {
            PDDDictionary dictionary = new PDDDictionary();
            dictionary.Add("access_token", privateParams);
            dictionary.Add("type", GetApiName());
            dictionary.Add("data_type", "JSON");
            dictionary.Add("client_id", appKey);
            dictionary.Add("timestamp", timestamp);
            dictionary.Add("goods_id", goods_id);
            return dictionary;
        }

        public string GetMD5(string ConvertString)
        {
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            string str = BitConverter.ToString(provider.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            str = str.Replace("-", "");
            return str;
        }

        private string BuildSignString(IDictionary<string, string> parameters)
        {
            StringBuilder builder = new StringBuilder();
            parameters = SortDictionary_Asc(parameters);
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                string key = pair.Key;
                string str2 = pair.Value;
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(str2))
                {
                    builder.Append(key + str2);
                }
            }
            return builder.ToString();
        }

        public string GetParamJson(string appkey, string appsecret, string token)
        {
            DateTime utcNow = DateTime.Now;
            string timestamp = GetTimestamp(utcNow);
            IDictionary<string, string> registerParamList = BuildSignParameters(timestamp, token, appkey);
            string str4 = appsecret + BuildSignString(registerParamList) + appsecret;
            string str5 = GetMD5(str4);
            str5 = str5.ToUpper();
            registerParamList.Add(Base._sign, str5);
            return JsonConvert.SerializeObject(registerParamList, Formatting.Indented).Replace("\\/", "/");
        }

        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>(dic);
            list.Sort((x, y) => x.Key.CompareTo(y.Key));
            dic.Clear();
            foreach (KeyValuePair<string, string> pair in list)
            {
                dic.Add(pair.Key, pair.Value);
            }
            return dic;
        }

        private string GetUtcTimestamp()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(0x7b2, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }

        private string GetTimestamp(DateTime requestDate)
        {
            TimeZone currentTimeZone = TimeZone.CurrentTimeZone;
            DateTime time = currentTimeZone.ToLocalTime(new DateTime(0x7b2, 1, 1));
            return Convert.ToInt64((requestDate - time).TotalSeconds).ToString();
        }
    }
}
