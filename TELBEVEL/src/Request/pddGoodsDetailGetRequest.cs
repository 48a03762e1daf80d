using System;
using TELBEVEL.Response;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Security;
using Newtonsoft.Json;
using System.Web;

namespace TELBEVEL.Request
{
    /// <summary>
    /// OAPI接口实体
    /// </summary>
    public class pddGoodsDetailGetRequest : IPDDRequest<pddGoodsDetailGetResponse>
    {

        private string googsID;
        /// <summary>
        /// 商品ID，当type为刮刮乐时，此项为文案ID
        /// </summary>
        public string GoodsId
        {
            get
            {
                return googsID;
            }
            set
            {
                googsID = value;
            }
        }
        private string _type;
        /// <summary>
        /// 当前转链生成优惠券的类型：99-默认推广，1-刮刮乐领取页
        /// </summary>
        public string type { get => _type; set => _type = value; }

        #region IPDDRequest<pddGoodsDetailGetResponse> 成员

        /// <summary>
        /// 获取API名称
        /// </summary>
        public string GetApiName()
        {
            return "pdd.goods.zs.unit.generate";
        }

        public string GetMethod()
        {
            return "GET";
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        public IDictionary<string, string> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime time = DateTime.Now;
            var url = AppInfo.RequestNewUrl;
            string sign = "";
            string timestamp = ConvertDateToStamp(time);
            IDictionary<string, string> dictionary = GetppParameters(timestamp, token, appkey);
            sign = appsecret + SignTopRequest(dictionary) + appsecret;
            var v = GetMD5(sign);

            IDictionary<string, string> parameters = GetRequestParameters(timestamp, token, appkey);
            parameters.Add(Base._sign, v);

            return parameters;
        }

        private IDictionary<string, string> GetppParameters(string timestamp, string access_token, string appkey)
        {
            PDDDictionary parameters = new PDDDictionary();
            parameters.Add(Base._access_token, access_token);
            parameters.Add(Base._type, GetApiName());
            parameters.Add(Base._data_type, Base._TimestampJson);
            parameters.Add(Base._client_id, appkey);
            parameters.Add(Base._timestamp, timestamp);
            parameters.Add(Base._pid, GoodsId);
            return parameters;
        }

        private IDictionary<string, string> GetRequestParameters(string timestamp, string access_token, string appkey)
        {
            PDDDictionary parameters = new PDDDictionary();

            parameters.Add(Base._access_token, access_token);
            parameters.Add(Base._type, GetApiName());
            parameters.Add(Base._data_type, Base._TimestampJson);
            parameters.Add(Base._client_id, appkey);
            parameters.Add(Base._timestamp, timestamp);
            parameters.Add(Base._pid, GoodsId);

            return parameters;
        }

        public string GetMD5(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ConvertString)));
            t2 = t2.Replace(Base._slinestr, "");

            return t2;
        }

        private string SignTopRequest(IDictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            parameters = SortDictionary_Asc(parameters);
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                string name = kv.Key;
                string value = kv.Value;
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))//计算传递参数时排除值为空的
                {
                    query.Append(name + value);
                }
            }
            string query_str = query.ToString();

            return query_str;
        }

        public string GetParamJson(string appkey, string appsecret, string token)
        {
            DateTime time = DateTime.Now;
            string timestamp = ConvertDateToStamp(time);
            IDictionary<string, string> dictionary = GetppParameters(timestamp, token, appkey);
            string sign = appsecret + SignTopRequest(dictionary) + appsecret;
            string v = GetMD5(sign);
            v = v.ToUpper();

            dictionary.Add(Base._sign, v);

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(dictionary, Newtonsoft.Json.Formatting.Indented);
            string s = json.Replace(Base._newLinestr, "");
            return s;
        }

        /// <summary>
        /// 字典排序
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> myList = new List<KeyValuePair<string, string>>(dic);
            myList.Sort(delegate (KeyValuePair<string, string> s1,
                KeyValuePair<string, string> s2)
            {
                return s1.Key.CompareTo(s2.Key);
            });
            dic.Clear();
            foreach (KeyValuePair<string, string> kv in myList)
            {
                dic.Add(kv.Key, kv.Value);
            }
            return dic;
        }

        private string ConvertDateToStamp(DateTime time)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long t = Convert.ToInt64((time - startTime).TotalSeconds);
            return t.ToString();
        }

        private string ConvertDateToStamp2()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
        }
        #endregion
    }
}
