using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using TELBEVEL.Response;

namespace TELBEVEL.Request
{


    public class pddGoodsQuantityUpdateRequest: IPDDRequest<pddGoodsQuantityUpdateResponse>
    {
        public String GetApiName()
        {
            return "pdd.goods.quantity.update";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<String, String> GetParameters(string appkey, string appsecret, string token)
        {
            DateTime dt = DateTime.Now;
            string server_url = AppInfo.RequestNewUrl;
            string beforeSign = "";
            string TimeStamp = ConvertDateTimeInt(dt);
            IDictionary<String, String> parameters = GetBusinessParams(TimeStamp, token, appkey);
            beforeSign = appsecret + GetStr(parameters) + appsecret;
            string sign = GetMD5(beforeSign);
            sign = sign.ToUpper();
            IDictionary<String, String> rparameters = GetRequestParams(TimeStamp, token, appkey);
            rparameters.Add("sign", sign);
            return rparameters;
        }
        private IDictionary<string, string> GetBusinessParams(string timeStamp, string token, string appkey)
        { IDictionary<string, string> par_temp = new PDDDictionary
            {
                {"access_token", token },
                {"type", GetApiName()},
                {"data_type", "JSON"},
                {"client_id", appkey},
                {"timestamp", timeStamp},
                {"goods_id",goods_id},
{"quantity",quantity},
{"sku_id",sku_id},
{"outer_id",outer_id},
{"update_type",update_type},
            };
            return par_temp;
        }
        private IDictionary<string, string> GetRequestParams(string timeStamp, string token, string appkey)
        { IDictionary<string, string> par_temp = new PDDDictionary
    {
        {"access_token", token },
        {"type", GetApiName()},
        {"data_type", "JSON"},
        {"client_id", appkey},
        {"timestamp", timeStamp},
{"goods_id",goods_id},
{"quantity",quantity},
{"sku_id",sku_id},
{"outer_id",outer_id},
{"update_type",update_type},
    };
            return par_temp;
        }

        public string GetMD5(string ConvertString)
        {
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] t = md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString));
            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < t.Length; i++)
            {
                sBuilder.Append(t[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
        private string GetStr(IDictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            parameters = SortDictionary_Asc(parameters);
            IEnumerator<KeyValuePair<string, string>> dem = parameters.GetEnumerator();
            while (dem.MoveNext())
            {
                string name = dem.Current.Key;
                string value = dem.Current.Value;
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    query.Append(name + value);
                }
            }
            return query.ToString();
        }
        public string GetParamJson(string appkey, string appsecret, string token)
        {
            DateTime dt = DateTime.Now;
            string TimeStamp = ConvertDateTimeInt(dt);
            IDictionary<String, String> biz_parameters = GetBusinessParams(TimeStamp, token, appkey);
            string beforeSign = appsecret + GetStr(biz_parameters) + appsecret;
            string sign = GetMD5(beforeSign);
            sign = sign.ToUpper();
            biz_parameters.Add("sign", sign);
            string postdata = "";
            postdata = JsonConvert.SerializeObject(biz_parameters, Newtonsoft.Json.Formatting.Indented).Replace("\r\n", "");

            return postdata;
        }

        protected IDictionary<string, string> SortDictionary_Asc(IDictionary<string, string> dic)
        {
            List<KeyValuePair<string, string>> dicList = new List<KeyValuePair<string, string>>(dic);
            dicList.Sort(delegate (KeyValuePair<string, string> s1, KeyValuePair<string, string> s2)
            {
                return s1.Key.CompareTo(s2.Key);
            });
            dic.Clear();
            foreach (var item in dicList)
            {
                dic.Add(item.Key, item.Value);
            }
            return dic;

        }

        private string GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }
        private string ConvertDateTimeInt(DateTime time)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return Convert.ToInt64((time - startTime).TotalSeconds).ToString();
        }

        public long goods_id { get; set; }
        public long quantity { get; set; }
        public long sku_id { get; set; }
        public string outer_id { get; set; }
        public int  update_type  { get; set; }
    }
}
